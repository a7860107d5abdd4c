using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Honeywell.AIDC.CrossPlatform;

namespace Quadetro.Phone.Droid.Scanheads
{
    /// <summary>
    /// Honeywell reader that raises BarcodeScanned with each scan's data while it is open.
    /// </summary>
    class HoneywellEda51Scanhead : IScanhead
    {
        private BarcodeReader _reader;

        public event EventHandler<string> BarcodeScanned;

        /// <summary>
        /// Being async void, it has no caller to catch a failure in CloseAsync, so the failure is
        /// ignored and the reader dropped, as a failed open drops it.
        /// </summary>
        public async void DisableScanhead()
        {
            if (_reader != null)
            {
                try
                {
                    // The handler is removed before closing so no scan arrives during or after the
                    // close.
                    _reader.BarcodeDataReady -= BarcodeReader_BarcodeDataReady;
                    await _reader.CloseAsync();
                    _reader = null;
                }
                catch
                {
                    _reader = null;
                }
            }
        }

        public async void EnableScanhead(global::Android.Content.Context context)
        {
            // A non-null reader means it is already enabled, so repeat calls do nothing.
            if (_reader == null)
            {
                try
                {
                    _reader = GetDefaultBarcodeReader(context);
                    // The handler is attached before opening so scans read right after opening are
                    // not lost.
                    _reader.BarcodeDataReady += BarcodeReader_BarcodeDataReady;
                    await _reader.OpenAsync();
                }
                catch
                {
                    // No caller can catch a failure of this async void method; the reader is
                    // dropped so the next call tries again.
                    if (_reader != null)
                    {
                        _reader.BarcodeDataReady -= BarcodeReader_BarcodeDataReady;
                        _reader = null;
                    }
                }
            }
        }

        public BarcodeReader GetDefaultBarcodeReader(Context context)
        {
            // A null name asks the library for the device's default reader.
            return new BarcodeReader(null, context);
        }

        private void BarcodeReader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            BarcodeScanned?.Invoke(this, e.Data);
        }
    }
}
