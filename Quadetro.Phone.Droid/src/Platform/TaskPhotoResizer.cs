using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Quadetro.Phone.ServiceLayers.WebService;

namespace Quadetro.Phone.Droid.Platform
{
    /// <summary>
    /// Shrinks a task photo to VGA and encodes it as JPEG for upload.
    /// </summary>
    public class TaskPhotoResizer : ITaskPhotoResizer
    {
        private const int VgaLongSide = 640;
        private const int VgaShortSide = 480;
        private const int JpegQuality = 80;

        /// <summary>
        /// The photo keeps its aspect and fits 640x480 (480x640 when upright); a smaller photo
        /// keeps its size.
        /// </summary>
        public Task<string> GenerateVgaPhotoAsBase64(string photoPath)
        {
            return Task.Run(() =>
            {
                using (var photo = BitmapFactory.DecodeFile(photoPath))
                {
                    var scale = Math.Min(1f, Math.Min((float)VgaLongSide / Math.Max(photo.Width, photo.Height), (float)VgaShortSide / Math.Min(photo.Width, photo.Height)));
                    using (var vgaPhoto = Bitmap.CreateScaledBitmap(photo, (int)Math.Round(photo.Width * scale), (int)Math.Round(photo.Height * scale), true))
                    using (var stream = new MemoryStream())
                    {
                        vgaPhoto.Compress(Bitmap.CompressFormat.Jpeg, JpegQuality, stream);
                        return Convert.ToBase64String(stream.ToArray());
                    }
                }
            });
        }
    }
}
