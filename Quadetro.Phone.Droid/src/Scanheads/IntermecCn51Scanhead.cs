/*
 * Connects to the Intermec AIDC service and turns its barcode read callbacks into BarcodeScanned
 * events. It derives from Java.Lang.Object so it can be passed to Java as both the read listener
 * and the service listener.
 */
using Android.Content;
using Android.Runtime;
using Com.Intermec.Aidc;
using Java.Lang;


namespace Quadetro.Phone.Droid.Scanheads
{
    class IntermecCn51Scanhead : Object, IScanhead, IBarcodeReadListener, AidcManager.IServiceListener
    {

        private BarcodeReader _bcr;
        private VirtualWedge _wedge;

        /// <summary>
        /// Connection is asynchronous: the reader is only created in OnConnect. Until the service
        /// connects, _bcr stays null and no scans are reported, and each call made before then
        /// requests the connection again.
        /// </summary>
        public void EnableScanhead(Context context)
        {
            if (_bcr == null)
            {
                AidcManager.ConnectService(context, this);
            }
        }

        /// <summary>
        /// Any error from disconnecting is ignored, so the method completes once the reader has
        /// been released.
        /// </summary>
        public void DisableScanhead()
        {
            _bcr?.RemoveBarcodeReadListener(this);
            _bcr?.Close();
            _bcr = null;

            try
            {
                AidcManager.DisconnectService();
            }
            catch { }
        }

        public event System.EventHandler<string> BarcodeScanned;

        #region IBcarcodeReadListener

        public void BarcodeRead(BarcodeReadEvent incomingBarcode)
        {
            BarcodeScanned?.Invoke(this, incomingBarcode.BarcodeData);
        }
        #endregion

        #region IServiceListener
        public void OnConnect()
        {
            ScanheadSetup();
        }

        public void OnDisconnect()
        {
        }
        #endregion

        private void ScanheadSetup()
        {
            // Turning the virtual wedge off means barcode data arrives only through the listener
            // rather than also as keyboard input.
            _wedge = new VirtualWedge();
            _wedge.SetEnable(false);
            _bcr = new BarcodeReader();
            _bcr.AddBarcodeReadListener(this);
        }



    }
}
