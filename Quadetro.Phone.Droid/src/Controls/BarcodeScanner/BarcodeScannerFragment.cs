/*
 * Turns a camera preview fragment into a barcode scanner. When the base class reports its session
 * surfaces, an extra YUV ImageReader is added to the preview request, and its frames go to an
 * ImageBarcodeReader on the background handler. Tapping the laser label toggles IsScanning, which
 * animates the label, starts a 15 second failure timer and enables or cancels decoding. A decoded
 * value is posted to the UI thread, written into the waybill field and raised through
 * BarcodeDetected. With AutoRestartScan the next read is enabled after AutoRestartScanDelay;
 * otherwise scanning stops. Setting IsScanning before OnCreateView has found the label throws.
 */
using Android.Animation;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Hardware.Camera2;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using Quadetro.Phone.Droid.Controls.CameraCapture;
using Quadetro.Phone.ServiceLayers.Translation;
using Firebase.Analytics;
using MvvmCross;
using ZXing;
using ZXing.Common;
using System.Threading.Tasks;
using System;
using System.Collections.Generic;

namespace Quadetro.Phone.Droid.Controls.BarcodeScanner
{
    public class BarcodeScannerFragment : CameraCaptureFragment
    {
        /// <summary>
        /// Milliseconds. A one-shot timer of this length is created each time scanning starts, and
        /// the failure dialog appears if nothing stops the timer first.
        /// </summary>
        private const int FailedScanTimeout = 15000;
        private bool _isScanning;
        private ImageBarcodeReader _imageBarcodeReader;
        private ImageReader _reader;
        private System.Timers.Timer _scanTimeoutTimer;
        protected override int LayoutId => Resource.Layout.CameraWithBarcodeScannerFragment;

        public bool FlashOn
        {
            get => _flashOn;
            set
            {
                _flashOn = value;
                if (FlashSupported)
                {
                    if (value)
                    {
                        try
                        {
                            // Torch mode keeps the flash lit. The repeating preview request has to
                            // be rebuilt and submitted again before the camera uses the new flash
                            // setting.
                            PreviewRequestBuilder.Set(CaptureRequest.FlashMode, (int)FlashMode.Torch);
                            CaptureSession?.SetRepeatingRequest(PreviewRequestBuilder.Build(), null, null);
                        }
                        catch
                        {
                            // If turning the torch on throws, flash is switched back off and the
                            // toggle is unchecked. Unchecking raises the toggle's CheckedChange
                            // handler, which sets FlashOn to false and runs the else branch once
                            // more.
                            PreviewRequestBuilder.Set(CaptureRequest.FlashMode, (int)FlashMode.Off);
                            CaptureSession?.SetRepeatingRequest(PreviewRequestBuilder.Build(), null, null);
                            var toggle = _view.FindViewById<ToggleButton>(Resource.Id.flashToggle);
                            toggle.Checked = false;
                        }

                    }
                    else
                    {
                        try
                        {
                            PreviewRequestBuilder.Set(CaptureRequest.FlashMode, (int)FlashMode.Off);
                            CaptureSession?.SetRepeatingRequest(PreviewRequestBuilder.Build(), null, null);
                        }
                        catch (System.Exception ex)
                        {
                            // A failure to turn the torch off is not rethrown. The exception
                            // message, inner exception and stack trace are logged as a Firebase
                            // Analytics event instead.
                            Bundle firebaseBundle = new Bundle();
                            firebaseBundle.PutString("Message", ex.Message);
                            firebaseBundle.PutString("InnerException", ex.InnerException?.ToString());
                            firebaseBundle.PutString("Stacktrace", ex.StackTrace);
                            FirebaseAnalytics firebase = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                            firebase.LogEvent("CameraSessionSetRepeating", firebaseBundle);
                        }
                    }
                }
            }
        }

        public BarcodeScannerFragment()
        {
            // Only Code 39 and Code 128 are decoded unless a caller replaces Formats before
            // OnSurfacesLoaded, which is where the array is handed to the reader.
            Formats = new[] { BarcodeFormat.CODE_39, BarcodeFormat.CODE_128 };
        }

        protected override void OnClosed()
        {
            base.OnClosed();
            if (null != _reader)
            {
                // Nulling the field stops a second OnClosed from closing the same reader again.
                _reader.Close();
                _reader = null;
            }
        }

        private void OnScanTimeout()
        {
            // This runs on a timer thread, so the activity is checked and the dialog work is
            // posted to the UI thread through the view. A finishing activity gets no dialog.
            if (Activity != null && !Activity.IsFinishing)
            {
                _view.Post(() =>
                {
                    // Scanning stops before the dialog appears, which ends the laser animation and
                    // cancels decoding. The user has to tap the label to scan again.
                    IsScanning = false;
                    var builder = new AlertDialog.Builder(Activity);
                    builder.SetTitle(_translationService.Format("Barcode_ScanFailed"));
                    builder.SetMessage(_translationService.Format("Barcode_FailedToScan"));
                    builder.SetPositiveButton(_translationService.Format("Barcode_OK"), (dialog, dialogArgs) =>
                    {
                        ((AlertDialog)dialog).Cancel();

                    });
                    builder.SetCancelable(true);
                    builder.Show();
                });
            }
        }

        public ZXing.BarcodeFormat[] Formats { get; set; }
        public bool WaybillFieldIsEnabled = true;

        private ITranslationService _translationService => Mvx.IoCProvider.Resolve<ITranslationService>();
        public event Action<string> BarcodeDetected;

        protected override void OnSurfacesLoaded(List<Surface> surfaces)
        {
            // The reader gets the current Formats and the sensor orientation; it uses the
            // orientation to choose the crop direction.
            _imageBarcodeReader = new ImageBarcodeReader(Formats);
            _imageBarcodeReader.SensorOrientation = SensorOrientation;
            // The reader raises this event from its decoding task, off the UI thread, so the
            // handling is posted to the view. Setting the field text also fires AfterTextChanged,
            // which shows the clear button.
            _imageBarcodeReader.BarcodeDetected += s => 
            {
                _view.Post(() => 
                {
                    OnBarcodeDetected(s);
                    _waybillEntryField.Text = s;
                });
            };

            // If scanning was turned on before the surfaces existed, decoding is enabled here,
            // because OnIsScanningChanged had no reader to enable at that time.
            if (IsScanning)
                _imageBarcodeReader.ReadNextBarcode();

            // Previews wider than 1000 pixels are read through a fixed 640×480 reader; narrower
            // ones are read at the preview size. Either reader holds at most two images, so each
            // frame must be closed before more can be acquired.
            if (PreviewSize.Width > 1000)
            {
                _reader = ImageReader.NewInstance(640, 480, ImageFormatType.Yuv420888, 2);
                _reader.SetOnImageAvailableListener(_imageBarcodeReader, BackgroundHandler);
            }
            else
            {

                _reader = ImageReader.NewInstance(
                    PreviewSize.Width,
                    PreviewSize.Height,
                    ImageFormatType.Yuv420888,
                    2);

                _reader.SetOnImageAvailableListener(_imageBarcodeReader, BackgroundHandler);
            }

            // The surface goes into the session's surface list and also becomes a request target,
            // because a request can only target surfaces configured in its session.
            surfaces.Add(_reader.Surface);
            PreviewRequestBuilder.AddTarget(_reader.Surface);
            // Mono effect mode asks the camera for a monochrome preview.
            PreviewRequestBuilder.Set(CaptureRequest.ControlEffectMode, (int)ControlEffectMode.Mono);

            // Calculate barcode scanner scan area
            var textureViewRect = new Rect();
            var scannerViewRect = new Rect();
            TextureView.GetLocalVisibleRect(textureViewRect);
            _virtualLaserLabel.GetLocalVisibleRect(scannerViewRect);

            // The wide case reports 960×720, which has the same 4:3 shape as the 640×480 reader.
            // For example, 720/480 = 1.5 and 960/1.5 = 640, so CalculateOffSetCrop finds no side
            // offset.
            if (PreviewWidth > 1000)
            {
                _imageBarcodeReader.PreviewWidth = 960;
                _imageBarcodeReader.PreviewHeight = 720;
            }
            else
            {
                _imageBarcodeReader.PreviewWidth = PreviewWidth;
                _imageBarcodeReader.PreviewHeight = PreviewHeight;
            }

            // The scan band is passed as the label's centre Y and height, taken from the label's
            // local visible rectangle. ImageBarcodeReader later scales these values into frame
            // pixels.
            _imageBarcodeReader.ScannerY = scannerViewRect.CenterY();
            _imageBarcodeReader.ScannerHeight = scannerViewRect.Height();
        }

        protected virtual void OnBarcodeDetected(string barcode)
        {
            // With auto restart, the failure timer is stopped and decoding stays off, since the
            // reader disabled itself on the hit, until ReadNextBarcodeAfterDelay turns it back on.
            if (AutoRestartScan)
            {
                _scanTimeoutTimer?.Stop();
                // Add a delay between reading of next barcodes
                ReadNextBarcodeAfterDelay();
            }
            else
            {
                IsScanning = false;
            }
            // Subscribers are notified after the restart-or-stop decision, so a handler that sets
            // IsScanning overrides that decision.
            BarcodeDetected?.Invoke(barcode);
        }

        public string EditTextHint 
        {
            get {
                if (_waybillEntryField != null) {
                    return _waybillEntryField.Hint;
                }
                return "";
            }
            set
            {
                if (_waybillEntryField != null)
                {
                    _waybillEntryField.Hint = value;
                }
            }
        }

        private async void ReadNextBarcodeAfterDelay()
        {
            // This is awaited from the UI thread, so the code after the delay resumes there.
            await Task.Delay(AutoRestartScanDelay);

            // If scanning was stopped during the delay, nothing restarts. Stopping also dropped
            // the timer, which is why Start below is null-conditional.
            if (!IsScanning)
                return;

            _scanTimeoutTimer?.Start();
            // Starts with next barcode
            _imageBarcodeReader.ReadNextBarcode(); 
        }

        // Auto restart scanner after scan, set to 2 seconds by default
        public int AutoRestartScanDelay { get; set; } = 2000; 
        public bool AutoRestartScan { get; set; } = true;

        private LayerDrawable _virtualLaserDrawable;
        private Animator _virtualLaserAnimator;
        private bool _flashOn;
        private EditText _waybillEntryField;
        private ImageButton _waybillFieldClearButton;
        private View _view;
        private TextView _virtualLaserLabel;

        public bool IsScanning
        {
            get => _isScanning;
            set
            {
                _isScanning = value;
                OnIsScanningChanged();
            }
        }

        public string Hint { get; set; }

        private void OnIsScanningChanged()
        {
            // The label is found in OnCreateView, so any change to IsScanning before then fails
            // with a translated message.
            if (null == _virtualLaserLabel) throw new Exception(_translationService.Format("Barcode_CannotStartBeforeReady"));

            // The previous timer is always dropped. Starting therefore gets a fresh 15 second
            // window, and stopping leaves no timer that can fire.
            if (_scanTimeoutTimer is null == false)
            {
                _scanTimeoutTimer.Stop();
                _scanTimeoutTimer = null;
            }

            try
            {
                if (IsScanning)
                {
                    _virtualLaserAnimator.Start();
                    _virtualLaserLabel.Text = string.Empty;
                    _virtualLaserLabel.Background = _virtualLaserDrawable;
                    // With AutoReset false the timer fires once. Elapsed runs on a thread pool
                    // thread, which is why OnScanTimeout posts to the view.
                    _scanTimeoutTimer = new System.Timers.Timer(FailedScanTimeout) { AutoReset = false };
                    _scanTimeoutTimer.Elapsed += (s, e) => OnScanTimeout();
                    _scanTimeoutTimer.Start();
                }
                else
                {
                    _virtualLaserAnimator.End();
                    _virtualLaserLabel.Text = _translationService.Format("Barcode_TapToScan");
                    _virtualLaserLabel.Background = null;
                }
            }
            catch (ObjectDisposedException)
            {
                // android garbage clean up edge case
                _isScanning = false;
            }

            // Decoding follows the final IsScanning value, which the catch above may have forced
            // to false. Before OnSurfacesLoaded no reader exists, so nothing is enabled here.
            if (_imageBarcodeReader != null && IsScanning)
            {
                _imageBarcodeReader.ReadNextBarcode();
            }
            else if (_imageBarcodeReader != null && !IsScanning)
            {
                _imageBarcodeReader.CancelReadNextBarcode();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = base.OnCreateView(inflater, container, savedInstanceState);
            _virtualLaserLabel = _view.FindViewById<TextView>(Resource.Id.virtualLaserLabel);

            // Taps only toggle scanning once the base class's IsReady is true.
            _virtualLaserLabel.Click += (s, e) =>
            {
                if (IsReady)
                    IsScanning = !IsScanning;
            };

            var toggleButton = _view.FindViewById<ToggleButton>(Resource.Id.flashToggle);
            toggleButton.CheckedChange += (sender, args) =>
            {
                FlashOn = args.IsChecked;
            };

            // The label background is a layer list. Both beam layers are clipped to level 500 of
            // the ClipDrawable range of 10000, which is 5 percent. The third layer is the
            // animator's target.
            _virtualLaserDrawable = (LayerDrawable)ResourcesCompat.GetDrawable(Resources, Resource.Drawable.virtual_wand_label_background, null);
            (_virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.virtualLaserBeam1) as ClipDrawable)?.SetLevel(500);
            (_virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.virtualLaserBeam2) as ClipDrawable)?.SetLevel(500);
            var virtualLaserAnimTarget = _virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.virtualLaserThird);
            _virtualLaserAnimator = AnimatorInflater.LoadAnimator(Activity, Resource.Animation.virtual_wand_animator);
            _virtualLaserAnimator.SetTarget(virtualLaserAnimTarget);

            _virtualLaserLabel.Background = _virtualLaserDrawable;
            _waybillFieldClearButton = _view.FindViewById<ImageButton>(Resource.Id.trackingFieldClearButton);

            _waybillEntryField = _view.FindViewById<EditText>(Resource.Id.trackingNumberField);

            // A disabled field takes no typing, and none of the handlers below are attached.
            // Scanned values are still written into it.
            if (!WaybillFieldIsEnabled)
            {
                _waybillEntryField.Enabled = false;
            }
            else
            {
                

                // Pressing Next or Done raises BarcodeDetected with the typed text directly. This
                // skips OnBarcodeDetected, so no restart or stop happens.
                _waybillEntryField.EditorAction += (sender, args) =>
                {
                    if (args.ActionId == ImeAction.Next || args.ActionId == ImeAction.Done)
                        BarcodeDetected?.Invoke(_waybillEntryField.Text);
                };
                _waybillEntryField.AfterTextChanged += OnWaybillEntryFieldOnAfterTextChanged;

                if (!string.IsNullOrEmpty(Hint))
                {
                    _waybillEntryField.Hint = Hint;
                }

                _waybillFieldClearButton.Click += (sender, args) =>
                {
                    _waybillEntryField.Text = string.Empty;
                };

                // The clear button starts hidden; the AfterTextChanged handler shows it once the
                // field holds text.
                _waybillFieldClearButton.Visibility = ViewStates.Gone;
            }

            // Puts the label into its idle state (tap text, no background, animator ended) before
            // the view is returned. No reader exists yet, so decoding is untouched.
            IsScanning = false;
            return _view;
        }

        private void OnWaybillEntryFieldOnAfterTextChanged(object sender, EventArgs args)
        {
            // For example, a scan writes "ABC" and the button appears. The clear button then sets
            // empty text, which fires this handler again and hides the button.
            _waybillFieldClearButton.Visibility = _waybillEntryField.Text == string.Empty ? ViewStates.Gone : ViewStates.Visible;
        }
    }
}
