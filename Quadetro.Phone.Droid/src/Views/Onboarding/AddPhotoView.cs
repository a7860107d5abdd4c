using System.IO;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Quadetro.Phone.Core.ViewModels.Onboarding;

namespace Quadetro.Phone.Droid.Views.Onboarding
{
    /// <summary>
    /// A document or vehicle photo of the applicant, stored with a thumbnail for the previous
    /// screen's photo slot; storing closes the screen.
    /// </summary>
    [Activity(Label = "Add photo", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class AddPhotoView : PhotoCaptureActivity<AddPhotoViewModel>
    {
        private const int ThumbnailWidth = 200;
        private const int JpegQuality = 80;

        protected override void OnPhotoTaken(byte[] photo)
        {
            ViewModel.StorePhoto(photo, Thumbnail(photo));
        }

        /// <summary>
        /// The photo scaled to the thumbnail's width, keeping its aspect, as JPEG.
        /// </summary>
        private static byte[] Thumbnail(byte[] photo)
        {
            using (var bitmap = BitmapFactory.DecodeByteArray(photo, 0, photo.Length))
            using (var thumbnail = Bitmap.CreateScaledBitmap(bitmap, ThumbnailWidth, bitmap.Height * ThumbnailWidth / bitmap.Width, true))
            using (var stream = new MemoryStream())
            {
                thumbnail.Compress(Bitmap.CompressFormat.Jpeg, JpegQuality, stream);
                return stream.ToArray();
            }
        }
    }
}
