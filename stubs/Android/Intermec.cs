// Stand-in of the Intermec device API (Com.Intermec.Aidc; Android host not available here): the device service never connects. Symbology comes from 003's own assembly.
using Android.Content;
using Android.Runtime;

namespace Com.Intermec.Aidc
{
    public partial class AidcManager : Java.Lang.Object
    {
        /// <summary>No Intermec service on this host: the listener is never called.</summary>
        public static void ConnectService(Context context, IServiceListener listener)
        {
        }

        public static void DisconnectService()
        {
        }

        public partial interface IServiceListener : IJavaObject
        {
        }
    }

    public partial interface IBarcodeReadListener : IJavaObject
    {
    }

    public partial class BarcodeReadEvent : Java.Lang.Object
    {
        public virtual string BarcodeData => null;
    }

    public partial class BarcodeReader : Java.Lang.Object
    {
        public BarcodeReader()
        {
        }

        public virtual void AddBarcodeReadListener(IBarcodeReadListener p0)
        {
        }

        public virtual void RemoveBarcodeReadListener(IBarcodeReadListener p0)
        {
        }

        public virtual void Close()
        {
        }
    }

    public partial class VirtualWedge : Java.Lang.Object
    {
        public VirtualWedge()
        {
        }

        public virtual void SetEnable(bool p0)
        {
        }
    }
}
