// Stand-in of Honeywell.AIDC.CrossPlatform (Android host not available here): no reader is connected; the host's scan line hands a scan to open readers through DeliverScan.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;

namespace Honeywell.AIDC.CrossPlatform
{
    public class BarcodeReaderInfo
    {
    }

    public class BarcodeDataArgs : EventArgs
    {
        public BarcodeDataArgs(string data)
        {
            Data = data;
        }

        public string Data { get; }
    }

    public class BarcodeReader
    {
        static readonly List<BarcodeReader> _open = new List<BarcodeReader>();

        public BarcodeReader(string scannerName, Context context)
        {
        }

        public event EventHandler<BarcodeDataArgs> BarcodeDataReady;

        public static Task<IList<BarcodeReaderInfo>> GetConnectedBarcodeReaders(Context context) => Task.FromResult<IList<BarcodeReaderInfo>>(new List<BarcodeReaderInfo>());

        public Task OpenAsync()
        {
            lock (_open)
            {
                _open.Add(this);
            }
            return Task.CompletedTask;
        }

        public Task CloseAsync()
        {
            lock (_open)
            {
                _open.Remove(this);
            }
            return Task.CompletedTask;
        }

        /// <summary>Host hook: hands a scan to every open reader; false when none is open.</summary>
        public static bool DeliverScan(string data)
        {
            List<BarcodeReader> open;
            lock (_open)
            {
                open = _open.ToList();
            }
            foreach (var reader in open)
            {
                reader.BarcodeDataReady?.Invoke(reader, new BarcodeDataArgs(data));
            }
            return open.Count > 0;
        }
    }
}
