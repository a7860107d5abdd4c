/*
 * Contract for a scan head: enabled with a context, disabled, raising BarcodeScanned with barcode
 * text.
 */
using System;
using Android.Content;

namespace Quadetro.Phone.Droid.Scanheads
{
    public interface IScanhead
    {
        void EnableScanhead(Context context);
        void DisableScanhead();
        event EventHandler<string> BarcodeScanned;
    }
}
