/*
 * Base for screens that are a camera: it shows the capture layout, places a PhotoCaptureFragment
 * in it, and passes each photo the fragment raises to the subclass's OnPhotoTaken.
 */
using Quadetro.Phone.Droid.Controls.CameraCapture;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// Screen that is the camera: the picture it takes goes to OnPhotoTaken.
    /// </summary>
    public abstract class PhotoCaptureActivity<TViewModel> : MvxActivity<TViewModel> where TViewModel : class, IMvxViewModel
    {
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewPhotoCapture);

            var camera = new PhotoCaptureFragment();
            // Subscribed before the fragment is committed, so its first photo already has a
            // handler.
            camera.PhotoTaken += OnPhotoTaken;
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.photoCaptureFragment, camera)
                .Commit();
        }

        /// <summary>
        /// Receives the photo's bytes as the fragment raised them.
        /// </summary>
        protected abstract void OnPhotoTaken(byte[] photo);
    }
}
