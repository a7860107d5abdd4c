/*
 * Wraps a Honeywell barcode reader so that scans reach subscribers through BarcodeScanned as plain
 * strings. EnableScanhead creates and opens the reader, and DisableScanhead closes it. The _reader
 * field marks whether a reader is currently held.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Honeywell.AIDC.CrossPlatform;

namespace Quadetro.Phone.Droid.Scanheads
{
    class HoneywellEda50Scanhead : IScanhead
    {
        private BarcodeReader _reader;

        public event EventHandler<string> BarcodeScanned;

        /// <summary>
        /// Being async void, the wrapped exception it throws cannot be caught by the caller. The
        /// handler is detached before closing, so no scan is raised while the reader closes. If
        /// CloseAsync throws, _reader stays set, and EnableScanhead does nothing until a disable
        /// succeeds.
        /// </summary>
        public async void DisableScanhead()
        {
            if (_reader != null)
            {
                try
                {
                    _reader.BarcodeDataReady -= BarcodeReader_BarcodeDataReady;
                    await _reader.CloseAsync();
                    _reader = null;
                }
                catch (Exception e)
                {
                    throw new Exception("Error disabling scanner.\r\n\r\n" + e.Message);
                }
            }
        }

        /// <summary>
        /// Does nothing while a reader is held. The handler is attached before OpenAsync is
        /// awaited, so it is in place as soon as the reader opens. On failure the handler is
        /// detached and the field cleared, so a later call can try again.
        /// </summary>
        public async void EnableScanhead(global::Android.Content.Context context)
        {
            if (_reader == null)
            {
                try
                {
                    _reader = GetDefaultBarcodeReader(context);
                    _reader.BarcodeDataReady += BarcodeReader_BarcodeDataReady;
                    await _reader.OpenAsync();
                }
                catch (Exception e)
                {
                    if (_reader != null)
                    {
                        _reader.BarcodeDataReady -= BarcodeReader_BarcodeDataReady;
                        _reader = null;
                    }
                    throw new Exception("Error enabling scanner.\r\n\r\n" + e.Message);
                }
            }
        }

        public BarcodeReader GetDefaultBarcodeReader(Context context)
        {
            return new BarcodeReader(null, context);
        }

        private void BarcodeReader_BarcodeDataReady(object sender, BarcodeDataArgs e)
        {
            BarcodeScanned?.Invoke(this, e.Data);
        }
    }
}
