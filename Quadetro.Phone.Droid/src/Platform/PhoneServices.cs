using System.Collections.Generic;
using System.Linq;
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Provider;
using Android.Widget;
using AndroidX.Core.Content;
using Java.Util;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.ServiceLayers;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross;
using MvvmCross.Platforms.Android;
using CallLog = Quadetro.Phone.Model.Profile.CallLog;
using Calls = Android.Provider.CallLog.Calls;
using Uri = Android.Net.Uri;

namespace Quadetro.Phone.Droid.Platform
{
    /// <summary>
    /// Calls and messages go to the device's dialler and messaging app; labels go to the paired
    /// Bluetooth printer over a serial-port socket.
    /// </summary>
    public class PhoneServices : PhoneServicesBase
    {
        // Serial port profile, which Bluetooth label printers accept raw label data on.
        private static readonly UUID SerialPortUuid = UUID.FromString("00001101-0000-1000-8000-00805F9B34FB");

        private BluetoothSocket _printerSocket;

        public PhoneServices(ITaskDataProvider taskDataProvider) : base(taskDataProvider)
        {
        }

        private static Activity TopActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        /// <summary>
        /// The number is encoded so the pauses (",") and "#" of a call-centre dial string reach
        /// the dialler. Without the call permission the dialler opens with the number instead.
        /// </summary>
        public override void CallPhone(string phoneNumber, string displayName, string displayPhone, bool hasCallCenter)
        {
            var activity = TopActivity;
            var action = ContextCompat.CheckSelfPermission(activity, Manifest.Permission.CallPhone) == Permission.Granted ? Intent.ActionCall : Intent.ActionDial;
            if (hasCallCenter)
            {
                // The dialler shows the call centre's number, so the courier is told who is called.
                Toast.MakeText(activity, displayName + " " + displayPhone, ToastLength.Long).Show();
            }
            activity.StartActivity(new Intent(action, Uri.Parse("tel:" + Uri.Encode(phoneNumber))));
        }

        /// <summary>
        /// Opens the device's map app at the point (a geo: intent), after the base records that
        /// navigation started.
        /// </summary>
        public override void StartNavigation(string longitude, string latitude, CourierTask courierTask)
        {
            base.StartNavigation(longitude, latitude, courierTask);
            TopActivity.StartActivity(new Intent(Intent.ActionView, Uri.Parse("geo:0,0?q=" + latitude + "," + longitude)));
        }

        public override void SendSms(string phoneNumber)
        {
            TopActivity.StartActivity(new Intent(Intent.ActionSendto, Uri.Parse("smsto:" + Uri.Encode(phoneNumber))));
        }

        public override void OpenDateTimeSettings()
        {
            TopActivity.StartActivity(new Intent(Settings.ActionDateSettings));
        }

        /// <summary>
        /// Starts the splash screen as a new task, which ends every screen of the app.
        /// </summary>
        public override void RestartApp()
        {
            var context = Application.Context;
            var intent = new Intent(context, typeof(SplashScreen));
            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask);
            context.StartActivity(intent);
        }

        public override List<CallLog> GetAllCallLogs()
        {
            return QueryCallLogs(null, null);
        }

        /// <summary>
        /// The latest call to or from the number, or null when there is none.
        /// </summary>
        public override CallLog GetSpacificCallLog(string mobileNumber)
        {
            return QueryCallLogs(Calls.Number + " = ?", new[] { mobileNumber }).FirstOrDefault();
        }

        /// <summary>
        /// Newest first.
        /// </summary>
        private static List<CallLog> QueryCallLogs(string selection, string[] selectionArgs)
        {
            var callLogs = new List<CallLog>();
            using (ICursor cursor = Application.Context.ContentResolver.Query(Calls.ContentUri, new[] { Calls.Number, Calls.Duration, Calls.Date }, selection, selectionArgs, Calls.Date + " DESC"))
            {
                var durationColumn = cursor.GetColumnIndex(Calls.Duration);
                while (cursor.MoveToNext())
                {
                    callLogs.Add(new CallLog { Duration = cursor.GetString(durationColumn) });
                }
            }
            return callLogs;
        }

        public override List<Sms> getAllSms()
        {
            var messages = new List<Sms>();
            using (ICursor cursor = Application.Context.ContentResolver.Query(Telephony.Sms.ContentUri, null, null, null, null))
            {
                while (cursor.MoveToNext())
                {
                    messages.Add(new Sms());
                }
            }
            return messages;
        }

        /// <summary>
        /// Sends the label over its own connection to the printer.
        /// </summary>
        public override void PrintFile(byte[] file)
        {
            if (!OpenPrinterSocket())
            {
                return;
            }
            try
            {
                _printerSocket.OutputStream.Write(file, 0, file.Length);
                _printerSocket.OutputStream.Flush();
            }
            finally
            {
                ClosePrinterSocket();
            }
        }

        public override bool IsPrinterPaired()
        {
            return Printer != null;
        }

        /// <summary>
        /// False when no printer is paired or it cannot be reached.
        /// </summary>
        public override bool OpenPrinterSocket()
        {
            var printer = Printer;
            if (printer == null)
            {
                return false;
            }
            ClosePrinterSocket();
            try
            {
                _printerSocket = printer.CreateRfcommSocketToServiceRecord(SerialPortUuid);
                _printerSocket.Connect();
                return true;
            }
            catch (Java.IO.IOException)
            {
                ClosePrinterSocket();
                return false;
            }
        }

        public override void ClosePrinterSocket()
        {
            _printerSocket?.Close();
            _printerSocket = null;
        }

        /// <summary>
        /// The first paired imaging device, which is the class printers report.
        /// </summary>
        private static BluetoothDevice Printer => BluetoothAdapter.DefaultAdapter?.BondedDevices
            .FirstOrDefault(d => d.BluetoothClass?.MajorDeviceClass == MajorDeviceClass.Imaging);
    }
}
