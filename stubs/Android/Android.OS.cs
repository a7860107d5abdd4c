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

        public Bundle(Bundle other)
        {
            if (other != null)
            {
                PutAll(other);
            }
        }

        public bool IsEmpty => _values.Count == 0;
        public int Size() => _values.Count;
        public bool ContainsKey(string key) => _values.ContainsKey(key);
        public ICollection<string> KeySet() => _values.Keys;
        public void Remove(string key) => _values.Remove(key);
        public void Clear() => _values.Clear();

        public void PutAll(Bundle other)
        {
            foreach (var pair in other._values)
            {
                _values[pair.Key] = pair.Value;
            }
        }

        public void PutString(string key, string value) => _values[key] = value;
        public void PutInt(string key, int value) => _values[key] = value;
        public void PutLong(string key, long value) => _values[key] = value;
        public void PutBoolean(string key, bool value) => _values[key] = value;
        public void PutDouble(string key, double value) => _values[key] = value;
        public void PutBundle(string key, Bundle value) => _values[key] = value;
        public void PutStringArray(string key, string[] value) => _values[key] = value;

        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public long GetLong(string key) => Get(key, 0L);
        public long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        public double GetDouble(string key) => Get(key, 0d);
        public Bundle GetBundle(string key) => Get<Bundle>(key, null);
        public string[] GetStringArray(string key) => Get<string[]>(key, null);

        internal object GetValue(string key) => _values.TryGetValue(key, out var value) ? value : null;
        internal void PutValue(string key, object value) => _values[key] = value;

        T Get<T>(string key, T defaultValue) => _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
    }

    public enum BuildVersionCodes
    {
        Lollipop = 21,
        M = 23,
        N = 24,
        O = 26,
        P = 28,
        Q = 29
    }

    /// <summary>Facts of a generic device: no vendor, so no vendor scanner is detected.</summary>
    public static class Build
    {
        public static string Manufacturer => "generic";
        /// <summary>The host may name the device (a scanner model, say) before the app starts.</summary>
        public static string Model { get; set; } = "generic";
        public static string Brand => "generic";
        public static string Device => "generic";
        public static string RadioVersion => "unknown";
        public static string Bootloader => "unknown";
        public static string Serial => "unknown";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Q;
            public static string Release => "10";
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
        public static Looper MyLooper() => MainLooper;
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

        public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis) => PostDelayed(runnable.Run, delayMillis);
    }

    /// <summary>No vibration motor here.</summary>
    public class Vibrator : Java.Lang.Object
    {
        public static Vibrator FromContext(Context context) => new Vibrator();
        public bool HasVibrator => false;

        public void Vibrate(long milliseconds)
        {
        }
    }
}
