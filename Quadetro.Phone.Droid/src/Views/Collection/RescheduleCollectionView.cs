using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Collection
{
    /// <summary>
    /// Reschedule collection: back in view (from the camera) it shows the photos taken.
    /// </summary>
    [Activity(Label = "Reschedule collection", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class RescheduleCollectionView : MvxActivity<RescheduleCollectionViewModel>
    {
        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.Update();
        }
    }
}
