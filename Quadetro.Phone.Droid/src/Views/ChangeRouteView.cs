using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// The routes to change to, all of them listed as the screen opens.
    /// </summary>
    [Activity(Label = "Change route", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangeRouteView : MvxActivity<ChangeRouteViewModel>
    {
        protected override void OnViewModelSet()
        {
            ViewModel.LoadRoutes();
        }
    }
}
