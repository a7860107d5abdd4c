/*
 * Shows a camera barcode scanner in a fragment, with a tappable laser strip and a text field for
 * typing waybill numbers by hand. The outer fragment inflates its layout and asks for camera
 * permission. It then puts a ZXingScannerFrag into its container and starts scanning. Decoded text
 * travels from the inner fragment's BarcodeDetected through OnBarcodeDetected to the outer
 * BarcodeDetected event. The IsScanning setter drives the rest: it resets the 15 second failure
 * timer, runs or stops the laser animation and calls Scan. The setter throws until OnCreateView
 * has run.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using Android;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;
using ZXing;
using ZXing.Mobile;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;
using AndroidX.AppCompat.App;
using Android.Widget;
using Firebase.Analytics;
using Android.Graphics.Drawables;
using Android.Animation;
using Android.Graphics;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using Android.Content.PM;
using Quadetro.Phone.Droid.Controls.CameraCapture;
using Android.Content;
using AndroidX.Core.App;
using Android.Text;

namespace Quadetro.Phone.Droid.Controls.BarcodeScanner
{
    /// <summary>
    /// Outer fragment that owns the layout, the permission flow and the scan state, and forwards
    /// results from the inner ZXingScannerFrag.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    internal class ZxingScannerHandlerFragment : Fragment
    {
        private ITranslationService _translationService => Mvx.IoCProvider.Resolve<ITranslationService>();


        protected virtual int LayoutId => Resource.Layout.BarcodeControl;
        /// <summary>
        /// Milliseconds of scanning without a result before the failure dialog appears.
        /// </summary>
        private const int FailedScanTimeout = 15000;
        private bool _isScanning;
        public bool IsScanning { 
            get =>  _isScanning;
            // Every assignment runs OnIsScanningChanged, even when the value does not change, so
            // setting true again restarts the timeout and calls Scan again.
            set
            {
                _isScanning = value;
                OnIsScanningChanged();
            } 
        }

        public bool AutoRestartScan
        {
            // Reads true until the inner scanner exists, and writes made before then are dropped.
            get => zxingScannerFrag == null ? true : zxingScannerFrag.AutoRestartScan;
            set
            {
                if (zxingScannerFrag != null)
                {
                    zxingScannerFrag.AutoRestartScan = value;
                }
            }
        }
        public string Hint { get; set; }

        public string EditTextHint
        {
            // Works only after OnCreateView has found the field; before that it reads an empty
            // string and ignores writes. Hint, by contrast, is read once during OnCreateView.
            get => _waybillEntryField == null ? "" : _waybillEntryField.Hint;
            set
            {
                if (_waybillEntryField != null)
                {
                    _waybillEntryField.Hint = value;
                }
            }
        }

        private Timer _scanTimeoutTimer;
        private bool _flashOn;
        /// <summary>
        /// Formats passed to the inner scanner; it has to be set before InitiateScanner builds that
        /// scanner.
        /// </summary>
        public ZXing.BarcodeFormat[] Formats { get; set; } = { ZXing.BarcodeFormat.CODE_39, ZXing.BarcodeFormat.CODE_128 };
        public bool WaybillFieldIsEnabled = true;
        public const int REQUEST_CAMERA_PERMISSION = 1;
        public int AutoRestartScanDelay { get; set; } = 3000;

        /// <summary>
        /// Raised for camera results while scanning and, with no scanning check, for text submitted
        /// from the waybill field.
        /// </summary>
        public event Action<string> BarcodeDetected;
        private ZXingScannerFrag zxingScannerFrag { get; set; }

        private EditText _waybillEntryField;
        private ImageButton _waybillFieldClearButton;
        private LayerDrawable _virtualLaserDrawable;
        private Animator _virtualLaserAnimator;
        private TextView _virtualLaserLabel;

        /// <summary>
        /// Resumes scanning after the host has finished handling a result, but only when auto
        /// restart is on.
        /// </summary>
        public void AddCompleted()
        {
            if (AutoRestartScan)
            {
                IsScanning = true;
            }
        }

        /// <summary>
        /// Throws until OnCreateView has assigned the laser label, because the UI parts of this
        /// method need it.
        /// </summary>
        private void OnIsScanningChanged()
        {
            if (_virtualLaserLabel == null)
            {
                throw new Exception(_translationService.Format("Barcode_CannotStartBeforeReady"));
            }

            // Any pending timeout is cancelled on each change, so at most one timer is ever live.
            if (_scanTimeoutTimer != null)
            {
                _scanTimeoutTimer.Stop();
                _scanTimeoutTimer = null;
            }
            try
            {
                // Starting a scan runs the laser animation, clears the label text and arms a
                // one-shot 15000 ms timer that calls OnScanTimeout.
                if (IsScanning)
                {
                    _virtualLaserAnimator.Start();
                    _virtualLaserLabel.Text = string.Empty;
                    _virtualLaserLabel.Background = _virtualLaserDrawable;

                    _scanTimeoutTimer = new Timer(FailedScanTimeout)
                    {
                        AutoReset = false
                    };
                    // Elapsed runs on a thread-pool thread, not on the UI thread.
                    _scanTimeoutTimer.Elapsed += (s, e) => OnScanTimeout();
                    _scanTimeoutTimer.Start();


                }
                else
                {
                    // The stop branch is marshalled to the UI thread because it can be reached
                    // from the timer thread through OnScanTimeout.
                    Activity.RunOnUiThread(async () => {
                        _virtualLaserAnimator.End();
                        _virtualLaserLabel.Text = _translationService.Format("Barcode_TapToScan");
                        _virtualLaserLabel.Background = null;
                    });
                }

            }
            catch (ObjectDisposedException)
            {
                // Falling back to not scanning re-enters this method through the setter, which
                // then takes the stop branch.
                IsScanning = false;
            }

            // The camera is only started here, never stopped; stopping only changes the laser and
            // label state.
            if (zxingScannerFrag != null)
            {
                if (IsScanning)
                    zxingScannerFrag.Scan();
            }
        }

        /// <summary>
        /// Runs on the timer thread after 15000 ms without a usable result.
        /// </summary>
        private void OnScanTimeout()
        {
            // The dialog is only shown while the activity is not finishing.
            if (Activity != null && !Activity.IsFinishing)
            {
                // Switches to the stopped state first, then builds and shows the failure dialog on
                // the UI thread.
                IsScanning = false;
                Activity.RunOnUiThread(() => {
                var builder = new AlertDialog.Builder(Activity);
                builder.SetTitle(_translationService.Format("Barcode_ScanFailed"));
                builder.SetMessage(_translationService.Format("Barcode_FailedToScan"));
                builder.SetPositiveButton(_translationService.Format("Barcode_OK"),
                    delegate(object dialog, DialogClickEventArgs dialogArgs)
                    {
                        var x = dialog as AlertDialog;
                        x.Cancel();
                    });
                builder.SetCancelable(true);
                builder.Show();
                });
            }
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
        }

        /// <summary>
        /// Restarts camera decoding when the fragment comes back, matching the Stop in OnPause.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
            if (zxingScannerFrag != null)
            {
                zxingScannerFrag.Scan();
            }
        }

        private void RequestCameraPermission()
        {
            // When Android says a rationale should be shown, the confirmation dialog from
            // CameraCaptureFragment is shown instead of the permission request.
            if (ShouldShowRequestPermissionRationale(Manifest.Permission.Camera))
            {
                new CameraCaptureFragment.ConfirmationDialog().Show(ChildFragmentManager, "dialog");
            }
            else
            {
                try
                {
                    RequestPermissions(new[] { Manifest.Permission.Camera }, REQUEST_CAMERA_PERMISSION);
                }
                catch (Java.Lang.Exception e)
                {
                    // A Java failure while requesting permission is only logged to Firebase
                    // Analytics as a Request_Permissions event with its message, inner exception
                    // and stack trace.
                    if (Activity != null) {
                        var PopulateContent = new Bundle();
                        PopulateContent.PutString("Message", e.Message);
                        PopulateContent.PutString("InnerException", e.InnerException?.ToString());
                        PopulateContent.PutString("Stacktrace", e.StackTrace);
                        FirebaseAnalytics analytics = FirebaseAnalytics.GetInstance(Activity);
                        analytics.LogEvent("Request_Permissions", PopulateContent);
                    }
                }
            }
        }

        /// <summary>
        /// Results that arrive while not scanning are dropped. With auto restart off, scanning
        /// stops before the event is raised, so a handler sees IsScanning already false.
        /// </summary>
        protected virtual void OnBarcodeDetected(string barcode)
        {
            if (IsScanning)
            {
                if (!AutoRestartScan)
                {
                    IsScanning = false;
                }
                BarcodeDetected?.Invoke(barcode);                
            }

        }

        /// <summary>
        /// Waits AutoRestartScanDelay milliseconds, 3000 by default, and then restarts the timeout
        /// timer if one exists.
        /// </summary>
        private async void ReadNextBarcodeAfterDelay()
        {
            await Task.Delay(AutoRestartScanDelay);
            _scanTimeoutTimer?.Start();
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            var view = inflater.Inflate(LayoutId, container, false);



            _virtualLaserLabel = view.FindViewById<TextView>(Resource.Id.xVirtualLaserLabel);

            // Tapping the laser strip toggles scanning on and off.
            _virtualLaserLabel.Click += (s, e) => IsScanning = !IsScanning; ;

            var FlashOnSwitch = view.FindViewById<ToggleButton>(Resource.Id.FlashOnButton);

            FlashOnSwitch.CheckedChange += delegate (object sender, CompoundButton.CheckedChangeEventArgs args)
            {
                FlashOn = args.IsChecked;
            };

            // ClipDrawable levels range from 0 to 10000, so level 500 shows 5 percent of the top
            // and bottom clip layers.
            _virtualLaserDrawable = (LayerDrawable)ResourcesCompat.GetDrawable(Resources, Resource.Drawable.virtual_laser, null);
            (_virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.xClipDrawableOneTop) as ClipDrawable)?.SetLevel(500);
            (_virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.xClipDrawableTwoBottom) as ClipDrawable)?.SetLevel(500);
            var scanLineDrawable = _virtualLaserDrawable.FindDrawableByLayerId(Resource.Id.scan_line);
            // The animator is aimed at the scan_line layer, so only that layer moves while
            // scanning.
            _virtualLaserAnimator = AnimatorInflater.LoadAnimator(Activity, Resource.Animator.virtual_laser_animation);
            _virtualLaserAnimator.SetTarget(scanLineDrawable);

            _virtualLaserLabel.Background = _virtualLaserDrawable;

            _waybillFieldClearButton = view.FindViewById<ImageButton>(Resource.Id.WaybillFieldClearButton);

            _waybillEntryField = view.FindViewById<EditText>(Resource.Id.WaybillEntryField);
            // A disabled field gets no handlers, so typed input never reaches BarcodeDetected.
            if (!WaybillFieldIsEnabled)
                _waybillEntryField.Enabled = false;
            else
            {
                // The editor action sends the raw field text straight to subscribers, bypassing
                // OnBarcodeDetected and its IsScanning check.
                _waybillEntryField.EditorAction += (sender, args) => BarcodeDetected?.Invoke(_waybillEntryField.Text);


                _waybillEntryField.AfterTextChanged += OnWaybillEntryFieldOnAfterTextChanged;


                if (!string.IsNullOrEmpty(Hint))
                {
                    _waybillEntryField.Hint = Hint;
                }

                // The clear button starts hidden, and OnWaybillEntryFieldOnAfterTextChanged shows
                // it once the field has text.
                _waybillFieldClearButton.Click += (sender, args) => { _waybillEntryField.Text = string.Empty; };
                _waybillFieldClearButton.Visibility = ViewStates.Gone;
            }

            return view;
        }

        /// <summary>
        /// The scanner is created only after the view exists, because the child transaction needs
        /// the xZxingContainer view.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            InitiateScanner();
        }

        private bool PermissionRequested = false;
        /// <summary>
        /// If the camera permission is missing on the first call, this requests it and then polls
        /// once a second. With count starting at 1 and the return at 30, it gives up after 29
        /// waits, about 29 seconds, without creating a scanner. Any later call that still lacks
        /// permission returns at once.
        /// </summary>
        private async Task InitiateScanner()
        {
            if (ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.Camera) != Permission.Granted)
            {
                if (!PermissionRequested) {
                    RequestCameraPermission();
                    PermissionRequested = true;
                    int count = 1;
                    while ((ContextCompat.CheckSelfPermission(Activity, Manifest.Permission.Camera) != Permission.Granted))
                    {
                        // wait for a second
                        if (count == 30)
                            return;
                        await Task.Delay(1000);
                        count++;
                    }
                }
                else
                    return;
            }
            // Creating or attaching the inner scanner swallows every exception, so on failure
            // zxingScannerFrag may stay null and Scan is simply skipped.
            try
            {
                zxingScannerFrag = new ZXingScannerFrag(Formats);
                zxingScannerFrag.BarcodeDetected += ZxingScannerFrag_BarcodeDetected;
                ChildFragmentManager.BeginTransaction().Replace(Resource.Id.xZxingContainer, zxingScannerFrag).Commit();
            }
            catch
            {
                // Do nothing
            }

            // Turning scanning on here arms the timeout and, when the inner scanner exists, starts
            // decoding.
            IsScanning = true;
        }

        private void ZxingScannerFrag_BarcodeDetected(string obj)
        {
            OnBarcodeDetected(obj);
        }

        /// <summary>
        /// The value is remembered even without a torch, but it is only applied when the inner
        /// scanner exists and reports a torch.
        /// </summary>
        public bool FlashOn
        {
            get => _flashOn;
            set
            {
                _flashOn = value;
                if (zxingScannerFrag != null && zxingScannerFrag.HasTorch)
                {
                    zxingScannerFrag.Torch(value);
                }
            }
        }

        public override void OnPause()
        {
            zxingScannerFrag?.Stop();
            
            base.OnPause();
        }

        /// <summary>
        /// Shows the clear button only while the field holds text.
        /// </summary>
        private void OnWaybillEntryFieldOnAfterTextChanged(object sender, EventArgs args)
        {
            _waybillFieldClearButton.Visibility =
                _waybillEntryField.Text == string.Empty ? ViewStates.Gone : ViewStates.Visible;
        }
    }

    /// <summary>
    /// Inner ZXing fragment that owns the camera view, holds the decoding options and reports each
    /// decoded text through its BarcodeDetected event.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class ZXingScannerFrag : ZXingScannerFragment
    {
        private ZXing.Mobile.MobileBarcodeScanningOptions Options;
        public bool AutoRestartScan { get; set; } = true;
        public event Action<string> BarcodeDetected;
        private BarcodeFormat[] Formats { get; set; }


        public ZXingScannerFrag(ZXing.BarcodeFormat[] formats)
        {
            try
            {
                this.Formats = formats;
            }
            catch
            {
               // Do nothing
            }
        }

        public override View OnCreateView(LayoutInflater layoutInflater , ViewGroup viewGroup , Bundle bundle)
        {
            try
            {
                // Options are built when the view is created: TryHarder decoding, extended Code
                // 39, 200 ms between analysed frames and 3000 ms between continuous results,
                // restricted to Formats.
                Options = new MobileBarcodeScanningOptions
                {
                    TryHarder = true,
                    UseCode39ExtendedMode = true,
                    DelayBetweenContinuousScans = 3000,
                    DelayBetweenAnalyzingFrames = 200,
                    PossibleFormats = Formats,
                    UseNativeScanning = false                    
                };
                UseCustomOverlayView = true;
                // The container is sized to 53 percent of the screen height, rounded through a
                // string format; 1920 pixels gives 1017.6, formatted as 1018. Its width is the
                // full screen width.
                viewGroup.LayoutParameters.Height = int.Parse((Resources.DisplayMetrics.HeightPixels * 0.53).ToString("0"));
                viewGroup.LayoutParameters.Width = int.Parse(Resources.DisplayMetrics.WidthPixels.ToString("0"));
                // Moves the container 140 pixels up; like the sizing above, any failure here is
                // swallowed and the base view is still created.
                viewGroup.SetY(-140);

                

            }
            catch
            {
                // Do nothing
            }
            return base.OnCreateView(layoutInflater, viewGroup, bundle);
        }


        /// <summary>
        /// Each decoded result's text is forwarded through BarcodeDetected, using the options built
        /// in OnCreateView.
        /// </summary>
        public void Scan()
        {
            base.StartScanning(x => BarcodeDetected?.Invoke(x.Text), Options);
        }


        public void Stop()
        {
            base.StopScanning();
        }



    }
}
