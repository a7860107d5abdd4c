// Stand-in of the smaller Android namespaces (Android host not available here): Net, Provider, Database, Bluetooth, Telephony, Locations, Preferences, Animation, Icu.
using System;
using System.IO;
using Android.Content;

namespace Android.Net
{
    public sealed class Uri : Java.Lang.Object
    {
        readonly string _value;

        Uri(string value)
        {
            _value = value;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        /// <summary>Percent-encodes (UTF-8) all but letters, digits and _-!.~'()*.</summary>
        public static string Encode(string s)
        {
            var encoded = new System.Text.StringBuilder();
            foreach (var b in System.Text.Encoding.UTF8.GetBytes(s ?? ""))
            {
                var c = (char)b;
                encoded.Append(char.IsAsciiLetterOrDigit(c) || "_-!.~'()*".IndexOf(c) >= 0 ? c.ToString() : "%" + b.ToString("X2"));
            }
            return encoded.ToString();
        }

        public override string ToString() => _value;
    }

    public enum ConnectivityType
    {
        Wifi = 1
    }

    public class NetworkInfo : Java.Lang.Object
    {
        public ConnectivityType Type => ConnectivityType.Wifi;
    }

    /// <summary>The host's network, reported as Wi-Fi.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo ActiveNetworkInfo => new NetworkInfo();
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public const string ActionDateSettings = "android.settings.DATE_SETTINGS";

        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The Android id is made once per data folder and kept in it.</summary>
            public static string GetString(ContentResolver resolver, string name)
            {
                if (name != AndroidId)
                {
                    return null;
                }
                var path = Path.Combine(Android.App.StandInHost.DataFolder, "android_id");
                lock (typeof(Secure))
                {
                    if (!File.Exists(path))
                    {
                        Directory.CreateDirectory(Android.App.StandInHost.DataFolder);
                        File.WriteAllText(path, Guid.NewGuid().ToString("N").Substring(0, 16));
                    }
                    return File.ReadAllText(path).Trim();
                }
            }
        }
    }
}

namespace Android.Provider
{
    public static class CallLog
    {
        public static class Calls
        {
            public const string Number = "number";
            public const string Duration = "duration";
            public const string Date = "date";
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://call_log/calls");
        }
    }

    public static class Telephony
    {
        public static class Sms
        {
            public static Android.Net.Uri ContentUri { get; } = Android.Net.Uri.Parse("content://sms");
        }
    }
}

namespace Android.Database
{
    public interface ICursor : Android.Runtime.IJavaObject
    {
        bool MoveToNext();
        int GetColumnIndex(string columnName);
        string GetString(int columnIndex);
    }
}

namespace Android.Bluetooth
{
    /// <summary>
    /// The host's Bluetooth, switched on: paired with the printers the host pairs, each a file of the data
    /// folder's bluetooth folder, which keeps what the app writes to it.
    /// </summary>
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        static readonly System.Collections.Concurrent.ConcurrentQueue<string> _printed = new System.Collections.Concurrent.ConcurrentQueue<string>();

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();
        public bool IsEnabled => true;
        public System.Collections.Generic.ICollection<BluetoothDevice> BondedDevices =>
            Directory.Exists(Folder) ? Array.ConvertAll(Directory.GetFiles(Folder), f => new BluetoothDevice(f)) : new BluetoothDevice[0];

        static string Folder => Path.Combine(Android.App.StandInHost.DataFolder, "bluetooth");

        /// <summary>Pairs a printer (an imaging-class device) of that name.</summary>
        public static void PairPrinter(string name)
        {
            Directory.CreateDirectory(Folder);
            File.AppendAllText(Path.Combine(Folder, name), "");
        }

        /// <summary>What the app wrote to the printers since the last call: "name: text" each.</summary>
        public static System.Collections.Generic.List<string> TakePrinted()
        {
            var printed = new System.Collections.Generic.List<string>();
            while (_printed.TryDequeue(out var text))
            {
                printed.Add(text);
            }
            return printed;
        }

        internal static void Print(string file, byte[] data)
        {
            File.AppendAllBytes(file, data);
            _printed.Enqueue(Path.GetFileName(file) + ": " + System.Text.Encoding.UTF8.GetString(data));
        }
    }

    public enum MajorDeviceClass
    {
        Imaging = 0x600
    }

    /// <summary>A printer's: the only devices paired here.</summary>
    public sealed class BluetoothClass : Java.Lang.Object
    {
        public MajorDeviceClass MajorDeviceClass => MajorDeviceClass.Imaging;
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        readonly string _file;

        internal BluetoothDevice(string file)
        {
            _file = file;
        }

        public BluetoothClass BluetoothClass { get; } = new BluetoothClass();
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(_file);
    }

    /// <summary>What is written reaches the printer when the socket closes.</summary>
    public sealed class BluetoothSocket : Java.Lang.Object
    {
        readonly string _file;
        readonly MemoryStream _written = new MemoryStream();

        internal BluetoothSocket(string file)
        {
            _file = file;
        }

        public Stream OutputStream => _written;

        public void Connect()
        {
        }

        public void Close()
        {
            if (_written.Length > 0)
            {
                BluetoothAdapter.Print(_file, _written.ToArray());
                _written.SetLength(0);
            }
        }
    }
}

namespace Android.Telephony
{
    /// <summary>No modem here.</summary>
    public class TelephonyManager : Java.Lang.Object
    {
        public string Imei => null;
    }
}

namespace Android.Locations
{
    /// <summary>Location providers count as enabled; fixes come from the host through the location plugin.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        public bool IsProviderEnabled(string provider) => true;
    }
}

namespace Android.Preferences
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Animation
{
    public partial interface ITimeInterpolator : Android.Runtime.IJavaObject
    {
    }

    public interface ITypeEvaluator : Android.Runtime.IJavaObject
    {
    }

    /// <summary>No frames here: an animation has no visible effect.</summary>
    public class Animator : Java.Lang.Object
    {
        public Java.Lang.Object Target { get; private set; }
        public bool IsRunning { get; private set; }
        public void SetTarget(Java.Lang.Object target) => Target = target;
        public virtual void Start() => IsRunning = true;
        public virtual void End() => IsRunning = false;
    }

    public static class AnimatorInflater
    {
        public static Animator LoadAnimator(Context context, int id) => new Animator();
    }

    public enum ValueAnimatorRepeatMode
    {
        Reverse = 2
    }

    /// <summary>Start gives the first value and End the last one, each through Update; nothing in between.</summary>
    public class ValueAnimator : Animator
    {
        Java.Lang.Object[] _values;

        public Java.Lang.Object AnimatedValue { get; private set; }
        public int RepeatCount { get; set; }
        public ValueAnimatorRepeatMode RepeatMode { get; set; }

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public static ValueAnimator OfObject(ITypeEvaluator evaluator, params Java.Lang.Object[] values) => new ValueAnimator { _values = values };

        public ValueAnimator SetDuration(long duration) => this;

        public override void Start()
        {
            base.Start();
            Step(_values[0]);
        }

        public override void End()
        {
            base.End();
            Step(_values[_values.Length - 1]);
        }

        void Step(Java.Lang.Object value)
        {
            AnimatedValue = value;
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }
    }

    public class ArgbEvaluator : Java.Lang.Object, ITypeEvaluator
    {
    }
}

namespace Android.Icu.Util
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}

namespace Android.Icu.Lang
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
