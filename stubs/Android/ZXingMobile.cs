// Stand-in of ZXing.Net.Mobile's Android scanner (Android host not available here): a scanner view with no camera; the host's scan line reads a barcode through DeliverScan.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZXing;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public bool TryHarder { get; set; }
        public bool UseCode39ExtendedMode { get; set; }
        public int DelayBetweenContinuousScans { get; set; }
        public int DelayBetweenAnalyzingFrames { get; set; }
        public IEnumerable<BarcodeFormat> PossibleFormats { get; set; }
        public bool UseNativeScanning { get; set; }
    }

    public class ZXingScannerFragment : AndroidX.Fragment.App.Fragment
    {
        static readonly List<ZXingScannerFragment> _scanning = new List<ZXingScannerFragment>();
        Action<Result> _callback;
        MobileBarcodeScanningOptions _options;

        public bool UseCustomOverlayView { get; set; }
        public bool HasTorch => false;
        public bool IsTorchOn { get; private set; }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => new FrameLayout(Activity);

        public void StartScanning(Action<Result> scanResultHandler, MobileBarcodeScanningOptions options = null)
        {
            _callback = scanResultHandler;
            _options = options;
            lock (_scanning)
            {
                _scanning.Remove(this);
                _scanning.Add(this);
            }
        }

        public void StopScanning()
        {
            lock (_scanning)
            {
                _scanning.Remove(this);
            }
        }

        public void Torch(bool on) => IsTorchOn = on && HasTorch;

        /// <summary>Host hook: the camera reads a barcode; each scanner scanning in the top activity gets it, in the first format it scans for. False when none is scanning there.</summary>
        public static bool DeliverScan(string text)
        {
            List<ZXingScannerFragment> scanning;
            lock (_scanning)
            {
                scanning = _scanning.Where(f => f.Activity != null && f.Activity == Android.App.StandInHost.Top).ToList();
            }
            foreach (var fragment in scanning)
            {
                fragment._callback?.Invoke(new Result(text, null, null, fragment._options?.PossibleFormats?.FirstOrDefault() ?? BarcodeFormat.CODE_128));
            }
            return scanning.Count > 0;
        }
    }
}
