/*
 * Decodes barcodes from camera frames delivered by an ImageReader. Each frame's luminance plane is
 * copied, a band matching the scanner label is cut out using cached crop values, and decoding runs
 * in a background task. Frames that arrive while a task is busy, or while decoding is disabled,
 * are discarded. ReadNextBarcode enables decoding, and the first result disables it again and
 * raises BarcodeDetected, so each enable yields at most one barcode. The preview and scanner
 * values must be set before the first frame, because the crop is cached from that frame.
 */
using System;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Java.Nio;
using ZXing;
using ZXing.Common;
using System.Threading.Tasks;
using Android.Util;
using Java.Lang;
using Firebase.Analytics;

namespace Quadetro.Phone.Droid.Controls.BarcodeScanner
{
    public class ImageBarcodeReader : Java.Lang.Object, ImageReader.IOnImageAvailableListener
    {
        public event Action<string> BarcodeDetected;

        public float PreviewWidth { get; internal set; }
        public float PreviewHeight { get; internal set; }
        public float ScannerY { get; internal set; }
        public float ScannerHeight { get; internal set; }

        private readonly BarcodeReader<string> _barcodeReader;
        /// <summary>
        /// Set on the image handler thread and cleared in the decoding task. While it is true, new
        /// frames are dropped.
        /// </summary>
        private volatile bool _isDecoding;
        /// <summary>
        /// Written through ReadNextBarcode and CancelReadNextBarcode, and read on the handler and
        /// decoding threads.
        /// </summary>
        private volatile bool _decodingEnabled;

        private int _cropTop;
        private int _cropHeight;
        /// <summary>
        /// Null until the first frame. Once set, it is never recomputed.
        /// </summary>
        private int? _offset;



        public ImageBarcodeReader(ZXing.BarcodeFormat[]  formats)
        {

            _barcodeReader = new BarcodeReader<string>(null);
            // TryHarder makes ZXing spend more time per frame looking for a code. The Code 39
            // options allow full-ASCII Code 39 sequences to decode.
            _barcodeReader.Options.TryHarder = true;
            _barcodeReader.ResultFound += BarcodeReader_ResultFound;
            _barcodeReader.Options.UseCode39ExtendedMode = true;
            _barcodeReader.Options.UseCode39RelaxedExtendedMode = true;
            _barcodeReader.Options.PossibleFormats = formats;
        }

        public int SensorOrientation { get; set; }

        public void ReadNextBarcode()
        {
            _decodingEnabled = true;
        }

        public void CancelReadNextBarcode()
        {
            _decodingEnabled = false;
        }


        public void OnImageAvailable(ImageReader reader)
        {
            try
            {
                var image = reader?.AcquireNextImage();
                if (image == null)
                {
                    return;
                }

                // The frame is closed after DecodeImage returns, whether or not it was decoded.
                // DecodeImage copies the bytes synchronously, so closing here does not affect the
                // task.
                DecodeImage(image);

                image.Close();
            }
            catch (System.Exception ex)
            {
                Bundle firebaseBundle = new Bundle();
                firebaseBundle.PutString("Message", ex.Message);
                firebaseBundle.PutString("InnerException", ex.InnerException?.ToString());
                firebaseBundle.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebase = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebase.LogEvent("Request_Permissions", firebaseBundle);
            }
        }

        /// <summary>
        /// Example: a 640×480 capture with PreviewWidth 960 and PreviewHeight 720 gives a ratio of
        /// 720/480 = 1.5. The preview width in capture pixels is 960/1.5 = 640, so the offset is 0.
        /// A capture wider than the scaled preview gets half of the surplus as its offset.
        /// </summary>
        private void CalculateOffSetCrop(float captureWidth, float captureHeight)
        {
            if (_offset == null)
            {
                float captureToPreviewRatio = PreviewHeight / captureHeight;
                float differenceInWidth = captureWidth - (PreviewWidth / captureToPreviewRatio);
                float offset = differenceInWidth / 2;
                _offset = (int)offset;
            }

            if (_cropTop == 0 || _cropHeight == 0)
            {
                // Example: ScannerY 360, ScannerHeight 100 and capture height 480 give startCrop
                // 240 and cropToFitScanner about 66.7. A fifth of that band (13.3) is trimmed,
                // with half added to the start, so _cropTop is 246 and _cropHeight is 53. These
                // values are recomputed on every frame while either is zero.
                float startCrop = ScannerY / PreviewHeight * captureHeight;
                float cropToFitScanner = ScannerHeight / PreviewHeight * captureHeight ;
                double getCropRate = cropToFitScanner * 0.2;
                _cropTop = (int)(startCrop + (getCropRate / 2));
                _cropHeight = (int)(cropToFitScanner - getCropRate);
            }

        }

        private void DecodeImage(Image image)
        {
            if (_isDecoding || !_decodingEnabled)
            {
                return;
            }

            _isDecoding = true;

            try
            {
                var width = image.Width;
                var height = image.Height;
                var planes = image.GetPlanes();
                var buffer = planes[0].Buffer;
                var rowStride = planes[0].RowStride;
                var bytes = new byte[width * height];
                // Bytes are copied before the image is closed by the caller, since the task runs
                // after that. Rows are copied one by one so any row padding is skipped.
                for (int row = 0; row < height; row++)
                {
                    buffer.Position(row * rowStride);
                    buffer.Get(bytes, row * width, width);
                }
                CalculateOffSetCrop(width, height);



                // Decoding runs in a task so the handler thread returns at once. The finally block
                // clears _isDecoding whether decoding succeeded, found nothing or threw.
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The crop keeps full-height columns of the frame. For orientation 270 the
                        // band is measured from the right edge: width 640 with offset 0, top 246
                        // and height 53 gives left 640 − 299 = 341. Other orientations start the
                        // band at offset plus top.
                        if(SensorOrientation == 270)
                            _barcodeReader.Decode(new PlanarYUVLuminanceSource(bytes, width, height, 0, 0, width, height, false).crop(width - (_offset.Value + _cropTop + _cropHeight), 0, _cropHeight, height));
                        else
                            _barcodeReader.Decode(new PlanarYUVLuminanceSource(bytes, width, height, 0, 0, width, height, false).crop( _offset.Value +  _cropTop, 0, _cropHeight ,height));


                    }
                    catch
                    {

                    }
                    finally
                    {
                        _isDecoding = false;
                    }
                });
            }
            catch
            {
                // ignored
            }
        }

        private void BarcodeReader_ResultFound(Result obj)
        {
            if (!_decodingEnabled)
            {
                return;
            }

            // Disabling before the event is raised means later results are ignored until
            // ReadNextBarcode is called again.
            _decodingEnabled = false;

            BarcodeDetected?.Invoke(obj.Text);
            
        }
    }
}
