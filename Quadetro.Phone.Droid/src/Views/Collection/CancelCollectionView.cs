using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Collection;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Collection
{
    /// <summary>
    /// Not collected: back in view (from the camera) it shows the photos taken.
    /// </summary>
    [Activity(Label = "Not collected", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CancelCollectionView : MvxActivity<CancelCollectionViewModel>
    {
        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.Update();
        }
    }
}
