// Stand-in of Android.OS (Android host not available here): bundles, build facts of a generic modern device, handlers posting to the host's queue.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public ICollection<string> KeySet() => _values.Keys;

        public void PutString(string key, string value) => _values[key] = value;

        public string GetString(string key) => Get<string>(key, null);
        internal void PutValue(string key, object value) => _values[key] = value;

        T Get<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        O = 26,
        Q = 29
    }

    /// <summary>Facts of a generic device: no vendor, so no vendor scanner is detected.</summary>
    public static class Build
    {
        public static string Manufacturer => "generic";
        /// <summary>The host may name the device (a scanner model, say) before the app starts.</summary>
        public static string Model { get; set; } = "generic";
        public static string RadioVersion => "unknown";
        public static string Bootloader => "unknown";
        public const string Unknown = "unknown";
        public static string Serial => Unknown;

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public static string Release => "10";
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
    }

    /// <summary>Its handlers post to the host's queue like the main thread's (one thread of work here).</summary>
    public class HandlerThread : Java.Lang.Object
    {
        public HandlerThread(string name)
        {
        }

        public Looper Looper { get; private set; }
        public void Start() => Looper = new Looper();
        public bool QuitSafely() => Looper != null;

        public void Join()
        {
        }
    }

    /// <summary>Posts to the host's queue of pending work (see <see cref="StandInHost.RunPending"/>).</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        public bool Post(Action action)
        {
            StandInHost.Post(action, 0);
            return true;
        }

        public bool Post(Java.Lang.IRunnable runnable) => Post(runnable.Run);

        public bool PostDelayed(Action action, long delayMillis)
        {
            StandInHost.Post(action, delayMillis);
            return true;
        }
    }

    /// <summary>No vibration motor here.</summary>
    public class Vibrator : Java.Lang.Object
    {
        public static Vibrator FromContext(Context context) => new Vibrator();

        public void Vibrate(long milliseconds)
        {
        }
    }
}
