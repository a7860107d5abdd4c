using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Views;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    /// <summary>
    /// Camera preview with a shutter button; the JPEG the camera takes is handed to PhotoTaken on
    /// the UI thread.
    /// </summary>
    public class PhotoCaptureFragment : CameraCaptureFragment
    {
        private ImageReader _reader;

        protected override int LayoutId => Resource.Layout.fragment_photo_capture;

        public event Action<byte[]> PhotoTaken;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById(Resource.Id.takePhotoButton).Click += (sender, args) =>
            {
                // The shutter waits for the preview to run.
                if (IsReady)
                {
                    TakePicture();
                }
            };
            return view;
        }

        /// <summary>
        /// The still picture goes to a JPEG reader of the preview's size.
        /// </summary>
        protected override void OnSurfacesLoaded(List<Surface> surfaces)
        {
            _reader = ImageReader.NewInstance(PreviewSize.Width, PreviewSize.Height, ImageFormatType.Jpeg, 1);
            _reader.SetOnImageAvailableListener(new ImageAvailableListener(this, photo => View.Post(() => PhotoTaken?.Invoke(photo))), BackgroundHandler);
            surfaces.Add(_reader.Surface);
        }

        protected override void OnClosed()
        {
            base.OnClosed();
            _reader?.Close();
            _reader = null;
        }
    }
}
