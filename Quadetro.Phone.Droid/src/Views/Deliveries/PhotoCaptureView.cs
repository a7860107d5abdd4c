using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// A delivery's or collection's photo: once stored (its type picked when the settings list
    /// types) the screen closes; a declined type picker leaves the camera open for another try.
    /// </summary>
    [Activity(Label = "Photo", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PhotoCaptureView : PhotoCaptureActivity<PhotoCaptureViewModel>
    {
        protected override async void OnPhotoTaken(byte[] photo)
        {
            if (await ViewModel.StorePhoto(photo))
            {
                ViewModel.CancelCommand.Execute(null);
            }
        }
    }
}
