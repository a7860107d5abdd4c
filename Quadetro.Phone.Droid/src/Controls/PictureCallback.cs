/*
 * Turns the JPEG bytes from a camera capture into a rotated JPEG sized to the screen and passes it
 * to the supplied callback. The preview is stopped first, and nothing is delivered when the data
 * is null.
 */
using System;
using System.IO;
using Android.Graphics;
using Android.Hardware;
using Android.Views;
using Java.Lang;

namespace Quadetro.Phone.Droid.Controls
{
    public class PictureCallback : Java.Lang.Object, Android.Hardware.Camera.IPictureCallback
    {
        private readonly Android.Content.Res.Resources _resources;
        private Action<byte[]> _takePictureCallback;

        public PictureCallback(Android.Content.Res.Resources resources, Action<byte[]> takePictureCallback)
        {
            _resources = resources;
            _takePictureCallback = takePictureCallback;
        }

        public void OnPictureTaken(byte[] data, Android.Hardware.Camera camera)
        {
            camera?.StopPreview();

            if (data != null)
            {
                // The targets are swapped relative to the screen because the bitmap is rotated by
                // 90 degrees afterwards; on a 1080×1920 display the image is scaled to 1536×864
                // and then rotated to 864×1536.
                var TARGET_IMAGE_HEIGHT = (int)(_resources.DisplayMetrics.WidthPixels * 0.8);
                var TARGET_IMAGE_WIDTH = (int)(_resources.DisplayMetrics.HeightPixels * 0.8);

                var image = BitmapFactory.DecodeByteArray(data, 0, data?.Length ?? 0);
                var fullScreenImage = Bitmap.CreateScaledBitmap(image, TARGET_IMAGE_WIDTH, TARGET_IMAGE_HEIGHT, true);
                // Each intermediate bitmap is disposed only when the next step returned a
                // different object.
                if (image != fullScreenImage)
                    image.Dispose();

                var width = fullScreenImage.Width;
                var height = fullScreenImage.Height;

                var matrix = new Matrix();
                matrix.PostRotate(90);//quirk of android cameras

                image = Bitmap.CreateBitmap(fullScreenImage, 0, 0, width, height, matrix, true);
                if (image != fullScreenImage)
                    fullScreenImage.Dispose();
                using (var stream = new MemoryStream())
                {
                    // Re-encoded at quality 100; the callback receives the bytes before the final
                    // bitmap is disposed.
                    image.Compress(Bitmap.CompressFormat.Jpeg, 100, stream);
                    var bytes = stream.ToArray();

                    _takePictureCallback(bytes);
                }
                image.Dispose();
            }
        }
    }
}
