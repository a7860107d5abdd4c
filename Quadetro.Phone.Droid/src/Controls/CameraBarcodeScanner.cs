/*
 * Combines a live camera preview that decodes Code 39 and UPC-A barcodes with a text field for
 * typing a waybill number, and both paths report through WaybillNumberAvailable. Tapping the scan
 * strip toggles AutoScan, which drives the preview's ShouldScan flag, the laser animation and a
 * 15-second failure timer that shows a dialog when nothing is read. The nested preview view owns
 * the camera: it feeds preview frames through reusable buffers to a background ZXing decode of the
 * rows under the scan strip. It then raises BarcodeScanned at most once per scan window. Each
 * OnDraw recomputes that crop from the strip's position. Warning 618, which flags use of obsolete
 * members such as the older Android.Hardware.Camera API, is disabled for the file.
 */
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Interop;
using Java.Lang;
using ZXing;
using Camera = Android.Hardware.Camera;
using Exception = System.Exception;
using Math = System.Math;
using Object = Java.Lang.Object;
using PointF = Android.Graphics.PointF;
using Result = ZXing.Result;
using Thread = System.Threading.Thread;

namespace Quadetro.Phone.Droid.Controls
{
    public sealed class CameraBarcodeScanner : RelativeLayout
    {
        /// <summary>
        /// Seconds of active scanning without a read before scanning stops and the failure dialog
        /// appears; the timer turns it into 15000 ms.
        /// </summary>
        private const int FailedScanTimeout = 15;
        /// <summary>
        /// Milliseconds of pause after a successful read before frames are decoded again, so the
        /// same barcode is not reported over and over.
        /// </summary>
        private const int AutoScanDelay = 1000;
        /// <summary>
        /// ClipDrawable levels run from 0 to 10000, so 500 shows a 5% slice of each clipped laser
        /// layer.
        /// </summary>
        private const int ScanRectClippingLevel = 500;

        private readonly EditText _waybillEntryField;
        private readonly TextView _scanLaserView;
        private readonly BarcodeCameraPreviewView _cameraView;
        private readonly LayerDrawable _laserDrawable;
        private readonly Animator _laserAnimator;
        private readonly System.Timers.Timer _timer;
        private readonly ImageButton _waybillFieldClearButton;
        
        /// <summary>
        /// Volatile because it is read on the delayed re-enable task and in the scan handler as
        /// well as on the UI thread.
        /// </summary>
        private volatile bool _autoScan;
        public bool AutoScan
        {
            get { return _autoScan; }
            // Starting or stopping a scan session goes through here: frame decoding, the strip's
            // label, the failure timer, the laser animation and the laser background all follow
            // the new value.
            set
            {
                _autoScan = value;
                _cameraView.ShouldScan = value;

                // The prompt shows only while scanning is off; while it is on, the laser
                // background takes its place.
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
        
        /// <summary>
        /// Raised with scanned text or with typed text. On the scan path it comes from the preview
        /// view's event, which may arrive off the UI thread, so the field update there is posted.
        /// </summary>
        public event EventHandler<string> WaybillNumberAvailable;

        public CameraBarcodeScanner(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            // One-shot, because AutoReset is false. Each successful read stops it and later
            // restarts it, so the 15 seconds count from the last read or from when scanning was
            // turned on.
            _timer = new System.Timers.Timer(FailedScanTimeout * 1000) { AutoReset = false };
            // Elapsed runs on a thread-pool thread, so turning scanning off and showing the dialog
            // are posted to the UI thread.
            _timer.Elapsed += (sender, args) => Post(() =>
            {
                AutoScan = false;

                if (context != null)
                {
                    var builder = new AlertDialog.Builder(context);
                    builder.SetTitle("Scan Failed");
                    builder.SetMessage("Failed to scan.");
                    builder.SetPositiveButton("OK",
                        (dialog, dialogArgs) => ((AlertDialog) dialog).Cancel());
                    builder.SetCancelable(true);
                    builder.Show();
                }
            });

            var inflater = (LayoutInflater) context.GetSystemService(Context.LayoutInflaterService);
            // Inflating with this view as root attaches the layout's children directly to this
            // RelativeLayout, so the FindViewById calls below find them.
            inflater.Inflate(Resource.Layout.camera_barcode_scanner, this);

            // Constructing the preview view opens the camera at once; decoding stays off until
            // AutoScan is set.
            _cameraView = new BarcodeCameraPreviewView(context) {ShouldScan = false};
            // Index 0 puts the preview behind the inflated controls so they draw on top of it.
            AddView(_cameraView, 0);

            var switchFlashlightButton = FindViewById<ToggleButton>(Resource.Id.switch_flashlight_button);
            switchFlashlightButton.CheckedChange += (sender, args) => _cameraView.FlashOn = args.IsChecked;

            // Handles a read: report it, show it in the field, stop the failure timer, then after
            // AutoScanDelay turn decoding and the timer back on only if AutoScan is still set. The
            // preview view has already cleared ShouldScan before raising this, so no frames are
            // decoded during the pause.
            _cameraView.BarcodeScanned += (sender, s) =>
            {
                // A read that arrives after scanning was turned off is dropped.
                if (AutoScan)
                {
                    WaybillNumberAvailable?.Invoke(this, s);

                    Post(() => _waybillEntryField.Text = s);
                    _timer.Stop();

                    // The pause sleeps on a background task, not the UI thread; if AutoScan was
                    // turned off during that second, ShouldScan stays false and the timer is not
                    // restarted.
                    Task.Factory.StartNew(() =>
                    {
                        Thread.Sleep(AutoScanDelay);
                        _cameraView.ShouldScan = AutoScan;
                        if (AutoScan)
                        {
                            _timer.Start();
                        }
                    });
                }
            };


            // Both clipped layers are set to the clipping level, and the bright center layer
            // becomes the animator's target; the drawable is shown as the strip background only
            // while AutoScan is on.
            _laserDrawable = (LayerDrawable) Resources.GetDrawable(Resource.Drawable.scan_laser);
            (_laserDrawable.FindDrawableByLayerId(Resource.Id.clip_center) as ClipDrawable)?.SetLevel(ScanRectClippingLevel);
            (_laserDrawable.FindDrawableByLayerId(Resource.Id.clip_edges) as ClipDrawable)?.SetLevel(ScanRectClippingLevel);
            var animationLayerDrawable = _laserDrawable.FindDrawableByLayerId(Resource.Id.bright_center);

            _laserAnimator = AnimatorInflater.LoadAnimator(context, Resource.Animation.scan_laser);
            _laserAnimator.SetTarget(animationLayerDrawable);

            _scanLaserView = FindViewById<TextView>(Resource.Id.tap_to_scan);
            // Tapping the strip toggles scanning on and off.
            _scanLaserView.Click += (sender, args) => AutoScan = !AutoScan;

            _waybillFieldClearButton = FindViewById<ImageButton>(Resource.Id.waybill_entry_clear_button);
            _waybillEntryField = FindViewById<EditText>(Resource.Id.waybill_entry);
            // Manual entry path: the keyboard's Done or Go action reports the typed text, which
            // may be empty.
            _waybillEntryField.EditorAction += (sender, args) =>
            {
                if (args.ActionId == ImeAction.Done || args.ActionId == ImeAction.Go)
                {
                    WaybillNumberAvailable?.Invoke(this, _waybillEntryField.Text);
                }
            };

            // Reads an optional hint attribute from the XML that declares this control; a missing
            // or empty hint keeps the layout's own hint.
            var typedArray =
                context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.CameraBarcodeScanner, 0, 0);
            try
            {
                var hint = typedArray.GetString(Resource.Styleable.CameraBarcodeScanner_hint);
                if (!string.IsNullOrEmpty(hint)) _waybillEntryField.Hint = hint;
            }
            finally
            {
                // TypedArray objects are shared and must be recycled.
                typedArray.Recycle();
            }
            
            _waybillEntryField.AfterTextChanged += OnWaybillEntryFieldOnAfterTextChanged;
            _waybillFieldClearButton.Click += (sender, args) => _waybillEntryField.Text = string.Empty;

            // Called once so the clear button starts hidden or shown to match the initial text.
            OnWaybillEntryFieldOnAfterTextChanged(this, EventArgs.Empty);

            // ViewGroups skip OnDraw by default; enabling drawing makes OnDraw run, so the scan
            // crop is recalculated on every draw.
            SetWillNotDraw(false);
        }

        /// <summary>
        /// Reopens the camera if needed and starts the preview when the surface already exists;
        /// otherwise the surface callbacks start it later.
        /// </summary>
        public void StartCameraPreview() => _cameraView.StartPreview();

        /// <summary>
        /// Stops and releases the camera; any exception while stopping is swallowed, so this can be
        /// called in any camera state.
        /// </summary>
        public void StopCameraPreview()
        {
            try 
            {
                _cameraView.StopPreview();
            }
            catch
            {
            }
        }
        

        /// <summary>
        /// Shows the clear button only while the field has text.
        /// </summary>
        private void OnWaybillEntryFieldOnAfterTextChanged(object sender, EventArgs args) =>
            _waybillFieldClearButton.Visibility = _waybillEntryField.Text == string.Empty ? ViewStates.Gone : ViewStates.Visible;

        /// <summary>
        /// Maps the scan strip's vertical span from view pixels to rows of the camera image.
        /// Example: camera height 640, preview height 1440, strip at Y 520 and 400 tall gives top
        /// 520/1440×640 ≈ 231 and height 400/1440×640 ≈ 177, truncated to ints.
        /// </summary>
        private Tuple<int, int> CalculateCrop(float cameraHeight, float cameraPreviewHeight, float scannerY, float scannerHeight)
        {
            var cropTop = scannerY / cameraPreviewHeight * cameraHeight;
            var cropHeight = scannerHeight / cameraPreviewHeight * cameraHeight;
            return new Tuple<int, int>((int)cropTop, (int)cropHeight);
        }

        protected override void OnDraw(Canvas canvas)
        {
            var cameraRect = new Rect();
            _cameraView.GetLocalVisibleRect(cameraRect);
            var scannerRect = new Rect();
            _scanLaserView.GetLocalVisibleRect(scannerRect);

            // 640 is the preview width requested in _setupCamera, which becomes the image height
            // after OnPreviewFrame turns the 640×480 frame a quarter turn.
            var crop = CalculateCrop(640f, cameraRect.Height(), _scanLaserView.GetY(), scannerRect.Height());
            _cameraView.CropTop = crop.Item1;
            _cameraView.CropHeight = crop.Item2;

            base.OnDraw(canvas);
        }

        /// <summary>
        /// When the window is hidden, scanning and the failure timer stop, so no failure dialog
        /// pops up while the control is off screen.
        /// </summary>
        protected override void OnWindowVisibilityChanged(ViewStates visibility)
        {
            if (visibility == ViewStates.Gone || visibility == ViewStates.Invisible)
            {
                AutoScan = false;
                _timer.Stop();
            }
        }

        /// <summary>
        /// Owns the camera. It opens it, shows its preview on a child SurfaceView, takes frames
        /// through callback buffers, decodes them with ZXing on background tasks and keeps
        /// autofocus cycling.
        /// </summary>
        private sealed class BarcodeCameraPreviewView : ViewGroup, ISurfaceHolderCallback, Camera.IPreviewCallback, Camera.IAutoFocusCallback
        {
            /// <summary>
            /// Each delivered frame holds one buffer until it is handed back with
            /// AddCallbackBuffer, so at most three frames can be out at once.
            /// </summary>
            private const int NumBuffers = 3;
            private const int AutofocusDelayMs = 2000;

            private Camera _camera;
            private Camera.Size _cameraPreviewSize;
            private SurfaceView _childSurfaceView;
            private List<byte[]> _buffers = new List<byte[]>(4);

            private readonly object _waitingForAutofocusLocker = new object();
            private readonly object _shouldScanLocker = new object();
            private readonly object _currentlyDecodingLocker = new object();

            private BarcodeReader<string> _barcodeReader;

            private volatile bool _waitingForAutofocus;
            /// <summary>
            /// Reached only through CurrentlyDecoding under its lock; true while a decode task
            /// runs, so only one frame is decoded at a time.
            /// </summary>
            private bool _currentlyDecoding;

            public int CropTop { get; set; }
            /// <summary>
            /// Defaults to the full rotated image height of 640 rows until OnDraw sets the real
            /// crop.
            /// </summary>
            public int CropHeight { get; set; } = 640;

            public event EventHandler<string> BarcodeScanned;

            /// <summary>
            /// Gates decoding; the first result clears it, so each scan window reports at most one
            /// barcode.
            /// </summary>
            public bool ShouldScan
            {
                get
                {
                    lock (_shouldScanLocker) { return _shouldScan; }
                }
                set
                {
                    lock (_shouldScanLocker) { _shouldScan = value; }
                }
            }

            private bool CurrentlyDecoding
            {
                get
                {
                    lock (_currentlyDecodingLocker) { return _currentlyDecoding; }
                }
                set
                {
                    lock (_currentlyDecodingLocker) { _currentlyDecoding = value; }
                }
            }

            private bool _flashOn;
            private bool _shouldScan;

            /// <summary>
            /// Stored even when no camera is open; _setupCamera applies it the next time the camera
            /// opens.
            /// </summary>
            public bool FlashOn
            {
                get { return _flashOn; }
                set
                {
                    _flashOn = value;
                    if (_camera != null)
                    {
                        var camParams = _camera.GetParameters();
                        camParams.FlashMode = value ? "torch" : "off";
                        _camera.SetParameters(camParams);
                    }
                }
            }

            public BarcodeCameraPreviewView(Context context) : base(context)
            {
                _childSurfaceView = new SurfaceView(context);
                AddView(_childSurfaceView);
                _childSurfaceView.Holder.AddCallback(this);

                // Limiting the formats keeps the decoder from trying others, and TryHarder spends
                // more time per frame for better accuracy.
                var formats = new List<BarcodeFormat>() {BarcodeFormat.CODE_39, BarcodeFormat.UPC_A};

                _barcodeReader = new BarcodeReader<string>(null)
                {
                    Options =
                    {
                        TryHarder = true,
                        UseCode39ExtendedMode = true,
                        UseCode39RelaxedExtendedMode = true,
                        PossibleFormats = formats
                    }
                };
                _barcodeReader.ResultFound += _barcodeReader_ResultFound;

                // The camera is opened here, before any surface exists.
                _setupCamera();
            }

            /// <summary>
            /// Clears ShouldScan before raising BarcodeScanned, so later frames in the same window
            /// are ignored; nothing happens if no handler is attached.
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
            /// Opens the default camera and asks for a 640×480 monochrome preview. PreviewSize is
            /// read back and used for the buffer size, the layout ratio and frame decoding.
            /// </summary>
            private void _setupCamera()
            {
                _camera = Camera.Open();
                var p = _camera.GetParameters();
                p.SetPreviewSize(640, 480);
                p.ColorEffect = "mono";
                p.FlashMode = FlashOn ? "torch" : "off";

                _cameraPreviewSize = p.PreviewSize;
                _camera.SetParameters(p);

                // For a 12-bit format the size is 640 × 480 × 1.5 = 460800 bytes.
                var bitsPerPixel = ImageFormat.GetBitsPerPixel(p.PreviewFormat);
                var totalBytes = _cameraPreviewSize.Width * _cameraPreviewSize.Height * (bitsPerPixel / 8.0);

                // Buffers are allocated only on the first call; later reopens reuse the same
                // arrays and register them with the new camera.
                if (_buffers.Count < NumBuffers)
                {
                    _buffers.Clear();
                    for (var i = 0; i < NumBuffers; i++)
                    {
                        var b = new byte[(int)totalBytes];
                        _buffers.Add(b);
                    }
                }

                foreach (var bytebuffer in _buffers)
                {
                    _camera.AddCallbackBuffer(bytebuffer);
                }
            }

            /// <summary>
            /// Sizes the surface to the preview aspect ratio across the full width: a width of 1080
            /// with a 640×480 preview gives 1080 × 1.333 = 1440 px, used as the bottom edge.
            /// </summary>
            protected override void OnLayout(bool changed, int l, int t, int r, int b)
            {
                if (changed)
                {
                    var width = r - l;
                    var height = b - t;

                    var ratio = (float)_cameraPreviewSize.Width / (float)_cameraPreviewSize.Height;
                    var scaledChildHeight = width * ratio;
                    _childSurfaceView.Layout(l, t, r, (int)scaledChildHeight);
                }
            }

            #region SurfaceHolder overrides

            /// <summary>
            /// Stops the preview and reruns SurfaceCreated, so orientation, display surface and
            /// callbacks are applied again for the new surface size.
            /// </summary>
            public void SurfaceChanged(ISurfaceHolder holder, [GeneratedEnum] Format format, int width, int height)
            {
                if (_childSurfaceView != null && _camera != null)
                {
                    try
                    {
                        _camera.StopPreview();
                    }
                    catch { /* ignore */}

                    SurfaceCreated(_childSurfaceView.Holder);
                }
            }

            /// <summary>
            /// Attaches the camera to the surface, registers this view as the buffered frame
            /// callback, and starts the preview and the first autofocus. On a RuntimeException the
            /// camera is released, reopened and tried once more; if that also fails, the error is
            /// ignored and the preview stays off.
            /// </summary>
            public void SurfaceCreated(ISurfaceHolder holder)
            {
                if(_camera == null)
                {
                    _setupCamera();
                }

                var info = new Camera.CameraInfo();
                // The orientation of camera 0 sets both the display rotation here and the frame
                // rotation in OnPreviewFrame.
                Camera.GetCameraInfo(0, info);

                try
                {
                    _camera.SetDisplayOrientation(info.Orientation);
                    _camera.SetPreviewDisplay(_childSurfaceView.Holder);
                    _camera.SetPreviewCallbackWithBuffer(this);
                    _camera.StartPreview();
                    _camera.AutoFocus(this);
                }
                catch (RuntimeException)
                {
                    _camera?.Release();
                    _camera = null;
                    _setupCamera();
                    try
                    {
                        _camera.SetDisplayOrientation(info.Orientation);
                        _camera.SetPreviewDisplay(_childSurfaceView.Holder);
                        _camera.SetPreviewCallbackWithBuffer(this);
                        _camera.StartPreview();
                        _camera.AutoFocus(this);
                    }
                    catch (RuntimeException)
                    {
                    }
                }
            }

            /// <summary>
            /// The camera is released with the surface; SurfaceCreated or StartPreview opens it
            /// again.
            /// </summary>
            public void SurfaceDestroyed(ISurfaceHolder holder)
            {
                _camera?.Release();
                _camera = null;
            }

            #endregion

            #region Preview Callback overrides

            /// <summary>
            /// Runs for each frame that fills a buffer. Frames that arrive while a decode is
            /// running, or while scanning is off, go straight back to the camera, because a buffer
            /// that is not returned is never filled again.
            /// </summary>
            public void OnPreviewFrame(byte[] data, Camera camera)
            {
                if (ShouldScan && !CurrentlyDecoding)
                {
                    CurrentlyDecoding = true;

                    var barcodeDecodingTask = Task.Factory.StartNew(() =>
                    {
                        var started = DateTime.Now;

                        LuminanceSource source = new PlanarYUVLuminanceSource(data,
                            _cameraPreviewSize.Width,
                            _cameraPreviewSize.Height,
                            0,
                            0,
                            _cameraPreviewSize.Width,
                            _cameraPreviewSize.Height,
                            false);
                        var info = new Camera.CameraInfo();
                        Camera.GetCameraInfo(0, info);

                        // An orientation of 270 needs one counter-clockwise turn, and any other
                        // value gets three, which equals one clockwise turn. Either way the
                        // 640×480 frame becomes 480 wide and 640 tall, which matches the crop
                        // below.
                        if (info.Orientation == 270)
                        {
                            source = source.rotateCounterClockwise();
                        }
                        else
                        {
                            source = source.rotateCounterClockwise().rotateCounterClockwise().rotateCounterClockwise();
                        }

                        // Keeps only the rows under the scan strip, using the crop that OnDraw
                        // computed last.
                        source = source.crop(0, CropTop, 480, CropHeight);

                        try
                        {
                            // A hit raises ResultFound, which calls _barcodeReader_ResultFound.
                            _barcodeReader.Decode(source);
                        }
                        catch (ReaderException)
                        {
                            //this is normal, just continue looking
                        }

                        DateTime ended = DateTime.Now;

                        // Hand the buffer back to the camera
                        _camera?.AddCallbackBuffer(data);

                        // Cleared last, after the buffer is back, so the next frame can start a
                        // decode.
                        CurrentlyDecoding = false;
                    });

                }
                else
                {
                    _camera?.AddCallbackBuffer(data);
                }
            }

            #endregion

            #region AutoFocus overrides

            /// <summary>
            /// Each callback schedules the next focus attempt after AutofocusDelayMs, whether or
            /// not focus succeeded, which keeps focus cycling. The flag is checked again under the
            /// lock, so only one delayed restart can be pending.
            /// </summary>
            public void OnAutoFocus(bool success, Camera camera)
            {
                if (!_waitingForAutofocus)
                {
                    lock (_waitingForAutofocusLocker)
                    {
                        if (_waitingForAutofocus) return;
                        _waitingForAutofocus = true;
                    }

                    Task.Run(() =>
                    {
                        Thread.Sleep(AutofocusDelayMs);
                        _waitingForAutofocus = false;
                        camera.AutoFocus(this);
                    });
                }
            }

            #endregion

            #region public methods

            public void StartPreview()
            {
                if (_camera == null)
                    _setupCamera();
                // Attaches at once only when the surface is valid; otherwise SurfaceCreated does
                // it when the surface appears.
                if (_childSurfaceView.Holder.Surface != null && _childSurfaceView.Holder.Surface.IsValid)
                    SurfaceCreated(_childSurfaceView.Holder);
            }

            /// <summary>
            /// Clears the reference so a later StartPreview opens the camera again.
            /// </summary>
            public void StopPreview()
            {
                _camera?.StopPreview();
                _camera?.Release();
                _camera = null;
            }

            #endregion
        }
    }
}
