using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// The app's start: an app started again while its session is still fully signed in goes on
    /// to the main panorama.
    /// </summary>
    [Activity(Label = "Sign in", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SignOnView : MvxActivity<SignOnViewModel>
    {
        protected override void OnStart()
        {
            base.OnStart();
            ViewModel.goToMainPanorama();
        }
    }
}
