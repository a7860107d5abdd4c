/*
 * Picks and holds the single scanhead for the app and records whether the device has one. Scanhead
 * creates its instance lazily from the model that IDeviceInfo reports and keeps it for later
 * reads. CheckScanHead sets HasScanhead from the model name; when no key matches, it uses the
 * readers the Honeywell library reports within two seconds.
 */
using System;
using System.Collections.Generic;
using Quadetro.Phone.ServiceLayers.Onboarding;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross;
using MvvmCross.Base;

namespace Quadetro.Phone.Droid.Scanheads
{
    public static class Scanheads
    {
        static readonly Dictionary<string, Type> ScanheadTypes = new Dictionary<string, Type>
        {
            {"Foxconn International Holdings Limited CN51 NCU", typeof (IntermecCn51Scanhead)}
        };

        /// <summary>
        /// Created on the first read of Scanhead and reused after that; nothing here clears it.
        /// </summary>
        private static IScanhead _scanheadInstance;
        static  bool _HasScanhead;

        public static IScanhead Scanhead
        {
            get
            {
                if (_scanheadInstance == null)
                {
                    // Creates the Intermec type on CN51 models and the EDA51 type otherwise.
                    string model = Mvx.IoCProvider.Resolve<IDeviceInfo>().Model;
                    Type scanheadType = typeof(HoneywellEda51Scanhead);
                    // Matches case-insensitively anywhere in the model, e.g. "Maker cn51 NCU"
                    // contains "CN51". A null model keeps the EDA51 type.
                    if (model != null && model.IndexOf(CN51Key, StringComparison.OrdinalIgnoreCase) > -1)
                    {
                        scanheadType = typeof(IntermecCn51Scanhead);
                    }
                    // Activator needs a public parameterless constructor, which both candidate
                    // types have implicitly.
                    _scanheadInstance = (IScanhead)Activator.CreateInstance(scanheadType);
                }

                return _scanheadInstance;
            }
        }
        private const string HoneywellEda52Key = "EDA52";
        private const string HoneywellEda51Key = "EDA51";
        private const string HoneywellEda50Key = "EDA50";
        private const string CN51Key           = "CN51";
        private const string CT60Key           = "CT60";

        public static bool HasScanhead
        {
            get => _HasScanhead;
            set
            {
                _HasScanhead = value;
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it, and HasScanhead may change after the call
        /// returns. Any exception, such as one from a null model, is swallowed and leaves
        /// HasScanhead unchanged.
        /// </summary>
        public static async void CheckScanHead(Android.Content.Context context)
        {
            try
            {
                IDeviceInfo deviceInfo = Mvx.IoCProvider.Resolve<IDeviceInfo>();
                string     model      = deviceInfo.Model;

                // Known keys match case-insensitively, e.g. "Maker EDA50K" sets true without
                // querying the reader library.
                if (model.IndexOf(CN51Key,           StringComparison.OrdinalIgnoreCase) > -1
                ||  model.IndexOf(HoneywellEda51Key, StringComparison.OrdinalIgnoreCase) > -1
                ||  model.IndexOf(HoneywellEda50Key, StringComparison.OrdinalIgnoreCase) > -1
                ||  model.IndexOf(CT60Key,           StringComparison.OrdinalIgnoreCase) > -1
                ||  model.IndexOf(HoneywellEda52Key, StringComparison.OrdinalIgnoreCase) > -1)
                {
                    HasScanhead = true;
                }
                else
                {
                    var readersTask = Honeywell.AIDC.CrossPlatform.BarcodeReader.GetConnectedBarcodeReaders(context);
                    var timeoutTask = System.Threading.Tasks.Task.Delay(2000); // 2 seconds timeout
                    // Races the reader query against a 2000 ms delay. On timeout HasScanhead
                    // becomes false and the query is left running.
                    var completedTask = await System.Threading.Tasks.Task.WhenAny(readersTask, timeoutTask);

                    if (completedTask == timeoutTask)
                    {
                        // Timeout occurred
                        HasScanhead = false;
                    }
                    else if (readersTask.Result?.Count > 0)
                    {
                        // Reached only when the query won the race, so Result does not block. A
                        // faulted query throws at Result into the empty catch instead.
                        HasScanhead = true;
                    }
                    else
                    {
                        // A null list or zero readers counts as no scanhead.
                        HasScanhead = false;
                    }
                }
                
            }
            catch { }
        }

    }
}
