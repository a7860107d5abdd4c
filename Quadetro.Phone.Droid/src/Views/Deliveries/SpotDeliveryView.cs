using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// The shipments dispatched to the trip's spot, loaded on start; the spot's name is the title.
    /// </summary>
    [Activity(Label = "Spot delivery", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SpotDeliveryView : MvxActivity<SpotDeliveryViewModel>
    {
        protected override async void OnViewModelSet()
        {
            Title = await ViewModel.LoadBranch();
        }
    }
}
