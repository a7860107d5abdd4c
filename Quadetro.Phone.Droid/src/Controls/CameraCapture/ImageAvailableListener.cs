/*
 * Passes finished images to a byte-array callback supplied by the caller. Each available image is
 * acquired on the reader's callback and wrapped in an ImageSaver posted to the fragment's
 * background handler. The ImageSaver copies the first plane's remaining bytes, passes them to the
 * callback and closes the image. Java exceptions during the copy are logged as a Firebase
 * Analytics event.
 */
using Android.Graphics;
using Android.Media;
using Android.OS;
using Java.IO;
using Java.Nio;
using System;
using System.IO;
using Java.Lang;
using Firebase.Analytics;
using Exception = Java.Lang.Exception;
using File = Java.IO.File;
using Image = Android.Media.Image;

namespace Quadetro.Phone.Droid.Controls.CameraCapture
{
    public class ImageAvailableListener : Java.Lang.Object, ImageReader.IOnImageAvailableListener
    {
        private readonly Action<byte[]> _imageAvailable;
        private readonly CameraCaptureFragment _fragment;

        public ImageAvailableListener(CameraCaptureFragment fragment, Action<byte[]> imageAvailable)
        {
            _fragment = fragment ?? throw new ArgumentNullException(nameof(fragment));
            _imageAvailable = imageAvailable ?? throw new ArgumentNullException(nameof(imageAvailable));
        }

        public void OnImageAvailable(ImageReader reader)
        {
            // The image is acquired immediately and handed to the ImageSaver, which closes it. A
            // null image makes the ImageSaver constructor throw here.
            _fragment.BackgroundHandler.Post(new ImageSaver(reader.AcquireNextImage(), _imageAvailable));
        }

        private class ImageSaver : Java.Lang.Object, IRunnable
        {
            private readonly Image _image;
            private readonly Action<byte[]> _imageAvailable;

            public ImageSaver(Image image, Action<byte[]> imageAvailable)
            {
                _image = image ?? throw new ArgumentNullException(nameof(image));
                _imageAvailable = imageAvailable ?? throw new ArgumentNullException(nameof(imageAvailable));
            }

            public void Run()
            {
                try
                {
                    var buffer = _image.GetPlanes()[0].Buffer;
                    // Remaining sizes the array to the bytes between the buffer's position and
                    // limit, so a single Get copies the whole plane.
                    var bytes = new byte[buffer.Remaining()];
                    buffer.Get(bytes);

                    // ToArray returns a new array, so the callback receives its own copy of the
                    // bytes.
                    using (var savedImage = new MemoryStream())
                    {
                        try
                        {
                            savedImage.Write(bytes, 0, bytes.Length);
                            _imageAvailable(savedImage.ToArray());
                        }
                        catch (Java.IO.IOException ex)
                        {
                            ex.PrintStackTrace();
                        }
                        finally
                        {
                            // The image is closed after the callback returns, even if the callback
                            // throws. This frees its slot in the ImageReader.
                            _image.Close();
                        }
                    }
                }

                catch (Exception ex)
                {
                    // Exception here is Java.Lang.Exception through the using alias, so only Java
                    // exceptions are logged. Other exceptions propagate out of Run.
                    Bundle firebaseBundle = new Bundle();
                    firebaseBundle.PutString("Message", ex.Message);
                    firebaseBundle.PutString("InnerException", ex.InnerException?.ToString());
                    firebaseBundle.PutString("Stacktrace", ex.StackTrace);
                    FirebaseAnalytics firebase = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                    firebase.LogEvent("buffer", firebaseBundle);
                }
            }
        }
    }
}
