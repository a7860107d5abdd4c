using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// Collect charges: back in view (from the payment scanner) the scanned QR code goes to the
    /// selected card method.
    /// </summary>
    [Activity(Label = "Collect charges", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CollectChargesView : MvxActivity<CollectChargesViewModel>
    {
        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.OnNavigatedTo();
        }
    }
}
