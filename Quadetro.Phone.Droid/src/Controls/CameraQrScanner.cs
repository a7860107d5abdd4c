/*
 * Provides a QR scanning view: a nested preview view feeds camera frames to a ZXing reader, and
 * the outer layout switches scanning on and off, animates a laser overlay and reports each decoded
 * text through NumberScanned. AutoScan is the switch shared by both levels; it sets the inner
 * ShouldScan flag, starts or stops the laser animation and arms a one-shot timer that turns
 * scanning off and shows a failure dialog when nothing is decoded in time. After each result the
 * outer view waits one second, then re-enables scanning and re-arms the timer.
 */
using System;
using System.Threading.Tasks;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System.Timers;
using ZXing;
using ZXing.Mobile;
using Camera = Android.Hardware.Camera;

namespace Quadetro.Phone.Droid.Controls
{
    public class CameraQrScanner : RelativeLayout
    {
        /// <summary>
        /// Converted to milliseconds for the timer, so nothing is decoded for 15000 ms before the
        /// failure dialog appears.
        /// </summary>
        const int FailedScanTimeout = 15;  //seconds
        private readonly TextView _scanLaserView;
        private readonly QrCameraPreviewView _qrCameraView;
        private readonly LayerDrawable _laserDrawable;
        private readonly Animator _laserAnimator;
        /// <summary>
        /// AutoReset is false, so the timer fires once per Start, and a Stop followed by a Start
        /// begins the full interval again.
        /// </summary>
        private readonly Timer _timer;
        /// <summary>
        /// Volatile because background tasks read it as well as the UI thread.
        /// </summary>
        private volatile bool _autoScan;
        public event EventHandler<string> NumberScanned;

        /// <summary>
        /// Milliseconds to wait after a result before scanning resumes.
        /// </summary>
        const int AutoScanDelay = 1000;
        /// <summary>
        /// ClipDrawable levels run from 0 to 10000, so 500 leaves 5 percent of each side clip layer
        /// visible.
        /// </summary>
        const int ScanRectClippingLevel = 500;
        private bool _supportAnyFormat;

        public CameraQrScanner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _timer = new Timer(FailedScanTimeout * 1000)
            {
                AutoReset = false
            };
            // Elapsed fires on a thread-pool thread, so the work is posted to the UI thread before
            // AutoScan changes views or the dialog is shown.
            _timer.Elapsed += (sender, args) =>
            {
                Post(() =>
                {
                    AutoScan = false;

                    if (context != null)
                    {
                        var builder = new AndroidX.AppCompat.App.AlertDialog.Builder(context);
                        builder.SetTitle("Scan Failed");
                        builder.SetMessage("Failed to scan.");
                        builder.SetPositiveButton("OK", (dialog, dialogArgs) => ((AndroidX.AppCompat.App.AlertDialog)dialog).Cancel());
                        builder.SetCancelable(true);
                        builder.Show();
                    }

                });
            };

            //inflate custom layout
            var inflater = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            inflater.Inflate(Resource.Layout.qr_camera_view, this);

            _qrCameraView = new QrCameraPreviewView(context);
            // Scanning stays off until AutoScan is set to true.
            _qrCameraView.ShouldScan = false;
            // Inserted at index 0 so the camera preview is drawn beneath the inflated overlay
            // controls.
            AddView(_qrCameraView, 0);

            var flashSwitch = FindViewById<ToggleButton>(Resource.Id.switchFlash);
            flashSwitch.CheckedChange += (sender, args) =>
            {
                _qrCameraView.FlashOn = args.IsChecked;
            };

            // Results are forwarded only while AutoScan is on; the inner view has already cleared
            // ShouldScan, so no frames are decoded during the pause that follows.
            _qrCameraView.BarcodeScanned += (sender, s) =>
            {
                if (AutoScan)
                {
                    NumberScanned?.Invoke(this, s);

                    // Stopping here means the failure window is measured afresh from each
                    // successful scan.
                    _timer.Stop(); //or Reset
                    // The pause runs on a background task so the thread that raised the result is
                    // not blocked; scanning and the timer resume only if AutoScan is still on
                    // after the second, so switching it off during the pause wins.
                    Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.Sleep(AutoScanDelay);
                        
                        //give some time before autoscanning again
                        _qrCameraView.ShouldScan = AutoScan;

                        if (AutoScan)
                            _timer.Start(); //start or reset
                    });
                }
            };

            // The laser background is a layered drawable: two clip layers narrowed to the scan
            // area and a laser layer that the inflated animator moves.
            _laserDrawable = (LayerDrawable) Resources.GetDrawable(Resource.Drawable.scan_qr_code_laser);

            var leftClipping = _laserDrawable.FindDrawableByLayerId(Resource.Id.left_clip) as ClipDrawable;
            leftClipping?.SetLevel(ScanRectClippingLevel);

            var rightClipping = _laserDrawable.FindDrawableByLayerId(Resource.Id.right_clip) as ClipDrawable;
            rightClipping?.SetLevel(ScanRectClippingLevel);

            var laser = _laserDrawable.FindDrawableByLayerId(Resource.Id.laser);

            _laserAnimator = AnimatorInflater.LoadAnimator(context, Resource.Animator.scan_laser_translate);
            _laserAnimator.SetTarget(laser);

            _scanLaserView = FindViewById<TextView>(Resource.Id.scanLaser);
            // Tapping the laser area toggles scanning.
            _scanLaserView.Click += (sender, args) => AutoScan = !AutoScan;
        }

        /// <summary>
        /// Setting this drives a whole scan session: the value is copied into ShouldScan, the hint
        /// text is updated on the UI thread, and the timer and laser animation start when true or
        /// stop when false, with the laser background shown only while scanning.
        /// </summary>
        public bool AutoScan
        {
            get { return _autoScan; }
            set
            {
                _autoScan = value;
                _qrCameraView.ShouldScan = value;

                Post(() =>
                {
                    _scanLaserView.Text = value ? "" : "Tap to scan";
                });

                if (value)
                {
                    _timer.Start();
                    _laserAnimator.Start();
                }
                else
                {
                    _timer.Stop();
                    _laserAnimator.End();
                }

                _scanLaserView.Background = value ? _laserDrawable : null;
            }
        }

        public bool SupportAnyFormat
        {
            get { return _supportAnyFormat; }
            set
            {
                _supportAnyFormat = value;
                SupportAnyFormatUpdated(_supportAnyFormat);
            }
        }

        private void SupportAnyFormatUpdated(bool value)
        {
            if (_qrCameraView != null)
                _qrCameraView.SupportAnyFormat = value;
        }

        /// <summary>
        /// Delegates to the inner view, which reopens the camera if StopCameraPreview released it.
        /// </summary>
        public void StartCameraPreview()
        {
            _qrCameraView.StartPreview();
        }

        /// <summary>
        /// Releases the camera; any error from stopping is ignored.
        /// </summary>
        public void StopCameraPreview()
        {
            try
            {
                _qrCameraView.StopPreview();
            }
            catch
            {
            }
        }

        private Tuple<int, int> CalculateCrop(float cameraHeight, float cameraPreviewHeight, float scannerY, float scannerHeight)
        {
            var croppedY = (scannerY / cameraPreviewHeight) * cameraHeight;
            var croppedHeight = (scannerHeight / cameraPreviewHeight) * cameraHeight;

            return new Tuple<int, int>((int)croppedY, (int)croppedHeight);
        }

        protected override void OnDraw(Canvas canvas)
        {
            var coordinateCameraView = new Rect();
            _qrCameraView.GetLocalVisibleRect(coordinateCameraView);

            var coordinateScanView = new Rect();
            _scanLaserView.GetLocalVisibleRect(coordinateScanView);

            base.OnDraw(canvas);
        }

        /// <summary>
        /// Hiding the window turns scanning off, which also ends the laser animation and stops the
        /// failure timer.
        /// </summary>
        protected override void OnWindowVisibilityChanged(ViewStates state)
        {
            if (state == ViewStates.Invisible || state == ViewStates.Gone)
            {
                AutoScan = false;
                _timer.Stop();
            }
        }

        /// <summary>
        /// Owns the camera and the barcode reader. It opens the camera in its constructor, starts
        /// the preview when its surface is created, cycles a pool of frame buffers, decodes at most
        /// one frame at a time on a background task, and requests autofocus again two seconds after
        /// each autofocus result for as long as the camera keeps reporting.
        /// </summary>
        private sealed class QrCameraPreviewView : ViewGroup,
            ISurfaceHolderCallback, Android.Hardware.Camera.IPreviewCallback, Android.Hardware.Camera.IAutoFocusCallback
        {
            const int NumBuffers = 3;
            /// <summary>
            /// Delay between an autofocus result and the next autofocus request.
            /// </summary>
            const int AutofocusDelayMs = 2000; //autofocus every... ms

            private Android.Hardware.Camera _camera;
            private Android.Hardware.Camera.Size _cameraPreviewSize;
            private SurfaceView _childSurfaceView;
            private ZXing.BarcodeReader<string> _barcodeReader;
            private bool _supportAnyFormat;
            /// <summary>
            /// Set while a frame is being decoded, so OnPreviewFrame hands later frames straight
            /// back to the camera instead of starting more decodes.
            /// </summary>
            private bool _currentlyDecoding;
            private bool _flashOn;
            private bool _shouldScan;

            /// <summary>
            /// Set while a delayed autofocus restart is pending, so only one restart task exists at
            /// a time.
            /// </summary>
            private bool _waitingForAutofocus;
            private readonly System.Collections.Generic.List<byte[]> _buffers = new System.Collections.Generic.List<byte[]>(4);//pool of 3

            /// <summary>
            /// Each flag has its own lock because the flags are read and written from camera
            /// callbacks and background tasks.
            /// </summary>
            private readonly object _waitingForAutofocusLocker = new object();
            private readonly object _shouldScanLocker = new object();
            private readonly object _currentlyDecodingLocker = new object();

            public QrCameraPreviewView(Context context) : base(context)
            {
                _childSurfaceView = new SurfaceView(context);
                AddView(_childSurfaceView);
                _childSurfaceView.Holder.AddCallback(this);

                var barcodeFormats = new System.Collections.Generic.List<BarcodeFormat>
                {
                    BarcodeFormat.QR_CODE
                };

                // PossibleFormats limits the reader to QR codes, and TryHarder spends more time
                // per frame looking for a code.
                _barcodeReader = new BarcodeReader<string>(null);
                _barcodeReader.Options.TryHarder = true;
                _barcodeReader.ResultFound += _barcodeReader_ResultFound;
                _barcodeReader.Options.UseCode39ExtendedMode = true;
                _barcodeReader.Options.UseCode39RelaxedExtendedMode = true;
                _barcodeReader.Options.PossibleFormats = barcodeFormats;

                _setupCamera();
            }

            public event EventHandler<string> BarcodeScanned;

            public bool SupportAnyFormat
            {
                get { return _supportAnyFormat; }
                set
                {
                    _supportAnyFormat = value;
                    if (_barcodeReader != null)
                        _barcodeReader.Options.PossibleFormats = null;
                }
            }

            /// <summary>
            /// Gates decoding; it is set from the outer view, from the result handler and from the
            /// outer view's pause task, hence the lock.
            /// </summary>
            public bool ShouldScan
            {
                get
                {
                    lock (_shouldScanLocker)
                    {
                        return _shouldScan;
                    }
                }
                set
                {
                    lock (_shouldScanLocker)
                    {
                        _shouldScan = value;
                    }
                }
            }

            bool CurrentlyDecoding
            {
                get
                {
                    lock (_currentlyDecodingLocker)
                    {
                        return _currentlyDecoding;
                    }
                }
                set
                {
                    lock (_currentlyDecodingLocker)
                    {
                        _currentlyDecoding = value;
                    }
                }
            }

            /// <summary>
            /// Switches the live camera between torch and off; while no camera is open only the
            /// value is kept, and _setupCamera applies it when the camera is reopened.
            /// </summary>
            public bool FlashOn
            {
                get { return _flashOn; }
                set
                {
                    _flashOn = value;

                    if (_camera != null)
                    {
                        var parameters = _camera.GetParameters();
                        parameters.FlashMode = value ? Android.Hardware.Camera.Parameters.FlashModeTorch : Android.Hardware.Camera.Parameters.FlashModeOff;
                        _camera.SetParameters(parameters);
                    }
                }
            }

            /// <summary>
            /// Clearing ShouldScan before raising the event means each enabled scan delivers one
            /// result, and the subscriber decides when scanning resumes.
            /// </summary>
            void _barcodeReader_ResultFound(Result obj)
            {
                if (BarcodeScanned != null && ShouldScan)
                {
                    ShouldScan = false;
                    BarcodeScanned(this, obj.Text);
                }
            }

            /// <summary>
            /// Opens the camera, picks a preview size, sets monochrome and the stored flash mode,
            /// and registers the buffer pool. The size starts at 640×480 and is replaced by the
            /// first supported size only when more than one size is supported and that first size
            /// is wider than 640; for example a first entry of 1280×720 would be used instead.
            /// </summary>
            private void _setupCamera()
            {
                _camera = Android.Hardware.Camera.Open();//open back camera

                var parameters = _camera.GetParameters();
                parameters.FocusMode = Camera.Parameters.FocusModeAuto;
                parameters.SetPreviewSize(640, 480);

                //don't make it big, otherwise there is memory exception
                if (parameters.SupportedPreviewSizes.Count > 1)
                {
                    var biggerPreviewSize = parameters.SupportedPreviewSizes[0];
                    if (biggerPreviewSize.Width > 640)
                        parameters.SetPreviewSize(biggerPreviewSize.Width, biggerPreviewSize.Height);
                }

                parameters.ColorEffect = Android.Hardware.Camera.Parameters.EffectMono;//Works better this way...
                parameters.FlashMode = FlashOn ? Android.Hardware.Camera.Parameters.FlashModeTorch : Android.Hardware.Camera.Parameters.FlashModeOff;
                _cameraPreviewSize = parameters.PreviewSize;

                _camera.SetParameters(parameters);

                int bitsPerPixel = Android.Graphics.ImageFormat.GetBitsPerPixel(parameters.PreviewFormat);
                // For example 640×480 at 12 bits per pixel gives 460800 bytes per buffer.
                int sizeInBytes = (int)((_cameraPreviewSize.Width * _cameraPreviewSize.Height) * (bitsPerPixel / 8d));
                // Buffers are allocated once; later reopenings register the same three arrays
                // again.
                if (_buffers.Count < NumBuffers)
                {
                    _buffers.Clear();
                    for (int i = 0; i < NumBuffers; i++)
                    {
                        byte[] buffer = new byte[sizeInBytes];
                        _buffers.Add(buffer);
                    }
                }

                foreach (byte[] buffer in _buffers)
                    _camera.AddCallbackBuffer(buffer);
            }

            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                if (changed)
                {
                    var width = r - l;
                    var height = b - t;

                    // The bottom edge is the width times the preview aspect ratio; a 640×480
                    // preview in a 720-pixel-wide view ends at 960.
                    var ratio = (float)_cameraPreviewSize.Width / (float)_cameraPreviewSize.Height;
                    var actualHeight = (width * ratio);
                    _childSurfaceView.Layout(l, t, r, (int)actualHeight);
                }
            }

            public void SurfaceChanged(ISurfaceHolder holder, Format format, int width, int height)
            {
                if (_childSurfaceView != null && _camera != null)
                {
                    try
                    {
                        _camera.StopPreview();
                    }
                    catch
                    {

                    }
                    // Rerunning SurfaceCreated reattaches the holder and restarts the preview and
                    // autofocus after the stop above.
                    SurfaceCreated(_childSurfaceView.Holder);
                }
            }

            public void SurfaceCreated(ISurfaceHolder holder)
            {
                // The camera may have been released by SurfaceDestroyed or StopPreview, so it is
                // reopened first.
                if (_camera == null)
                    _setupCamera();

                var info = new Android.Hardware.Camera.CameraInfo();
                Android.Hardware.Camera.GetCameraInfo(0, info);

                try
                {
                    _camera.SetDisplayOrientation(info.Orientation);
                    _camera.SetPreviewDisplay(_childSurfaceView.Holder);
                    _camera.SetPreviewCallbackWithBuffer(this);
                    _camera.StartPreview();
                    // This first request starts the autofocus loop that OnAutoFocus keeps going.
                    _camera.AutoFocus(this); //at the start
                }
                catch (Java.Lang.RuntimeException)
                {
                    // On a runtime error the camera is reopened and the preview is started again.
                    _camera?.Release();
                    _camera = null;
                    _setupCamera();
                    // A second failure is ignored and leaves the preview off.
                    try
                    {
                        _camera.SetDisplayOrientation(info.Orientation);
                        _camera.SetPreviewDisplay(_childSurfaceView.Holder);
                        _camera.SetPreviewCallbackWithBuffer(this);
                        _camera.StartPreview();
                        _camera.AutoFocus(this);
                    }
                    catch (Java.Lang.RuntimeException)
                    {
                    }
                }
            }

            public void SurfaceDestroyed(ISurfaceHolder holder)
            {
                // The next SurfaceCreated or StartPreview reopens the camera because the field is
                // cleared here.
                _camera?.Release();
                _camera = null;
            }

            public void OnPreviewFrame(byte[] data, Android.Hardware.Camera camera)
            {
                // Only one decode runs at a time; the buffer goes back to the camera only after
                // decoding, so the frame being read is not overwritten.
                if (ShouldScan && !CurrentlyDecoding)
                {
                    CurrentlyDecoding = true;

                    Task.Factory.StartNew(() =>
                    {
                        var start = DateTime.Now;

                        //we need to rotate since the camera output is on landscape
                        LuminanceSource luminanceSource = new PlanarYUVLuminanceSource(data, _cameraPreviewSize.Width, _cameraPreviewSize.Height, 0, 0, _cameraPreviewSize.Width, _cameraPreviewSize.Height, false);
                        var info = new Android.Hardware.Camera.CameraInfo();
                        Android.Hardware.Camera.GetCameraInfo(0, info);
                        // For a sensor orientation of 270 one counter-clockwise turn is applied;
                        // otherwise three counter-clockwise turns, which equal one clockwise
                        // quarter turn.
                        if (info.Orientation == 270)
                        {
                            luminanceSource = luminanceSource.rotateCounterClockwise();
                        }
                        else
                        {
                            luminanceSource = luminanceSource.rotateCounterClockwise().rotateCounterClockwise().rotateCounterClockwise();
                        }

                        try
                        {
                            // A successful decode raises ResultFound, which forwards the text
                            // through BarcodeScanned.
                            _barcodeReader.Decode(luminanceSource);
                        }
                        catch (ReaderException)
                        {
                            // Ignore any ReaderExceptions. If a barcode is not found
                        }
                        var stop = DateTime.Now;

                        // Returning the buffer lets the camera fill it with a later frame.
                        _camera?.AddCallbackBuffer(data);//go around again

                        CurrentlyDecoding = false;
                    });
                }
                else
                {
                    //reduce UI lag
                    _camera?.AddCallbackBuffer(data); //go around again
                }
            }

            /// <summary>
            /// The unlocked check is a fast exit; the locked re-check makes sure that only one
            /// caller arms the delayed restart.
            /// </summary>
            public void OnAutoFocus(bool success, Android.Hardware.Camera camera)
            {
                if (_waitingForAutofocus)
                    return;

                lock (_waitingForAutofocusLocker)
                {
                    if (_waitingForAutofocus)
                        return;
                    _waitingForAutofocus = true;
                }

                Task.Run(() =>
                {
                    System.Threading.Thread.Sleep(AutofocusDelayMs);
                    lock (_waitingForAutofocusLocker)
                    {
                        _waitingForAutofocus = false;
                    }
                    // The request goes to the camera that reported the result, captured by the
                    // task, rather than to the current _camera field.
                    camera.AutoFocus(this);
                });
            }

            /// <summary>
            /// Reopens the camera if needed; when the surface is not valid yet, starting the
            /// preview is left to SurfaceCreated once the surface appears.
            /// </summary>
            public void StartPreview()
            {
                if (_camera == null)
                    _setupCamera();
                if (_childSurfaceView.Holder.Surface != null && _childSurfaceView.Holder.Surface.IsValid)
                    SurfaceCreated(_childSurfaceView.Holder);
            }

            /// <summary>
            /// Clearing the field lets StartPreview and SurfaceCreated reopen the camera later.
            /// </summary>
            public void StopPreview()
            {
                _camera?.StopPreview();
                _camera?.Release();
                _camera = null;
            }
        }
    }
}
