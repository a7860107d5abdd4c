using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Collection;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Collection
{
    /// <summary>
    /// Collecting a pickup: the KYC questions and the photo rule are set up when it opens; back in
    /// view it shows the signature and photos taken on the screens it opened.
    /// </summary>
    [Activity(Label = "Collect", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CollectView : MvxActivity<CollectViewModel>
    {
        protected override void OnViewModelSet()
        {
            ViewModel.ShowKYCView();
            ViewModel.SetupCapturePhotoRequired();
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.Update();
        }
    }
}
