// Stand-in of Android.Content, .Content.PM and .Content.Res (Android host not available here): contexts over the host's data folder, intents, preferences, resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Content
{
    /// <summary>The default members read the host: its data folder, the app's embedded resources.</summary>
    public abstract partial class Context : Java.Lang.Object
    {
        public const string ActivityService = "activity";
        public const string AudioService = "audio";
        public const string CameraService = "camera";
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";

        static readonly Resources _resources = new Resources(new Configuration());
        static readonly Dictionary<string, SharedPreferences> _preferences = new Dictionary<string, SharedPreferences>();
        LayoutInflater _inflater;

        public virtual Context ApplicationContext => Application.Context;
        public virtual Resources Resources => _resources;
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual string PackageName => AppResources.PackageName;
        public virtual PackageManager PackageManager => new PackageManager();
        public virtual ContentResolver ContentResolver => new ContentResolver();
        public virtual Java.IO.File FilesDir => HostDir("files");
        public virtual Java.IO.File CacheDir => HostDir("cache");
        public virtual Java.IO.File GetExternalFilesDir(string type) => HostDir(type == null ? "external" : System.IO.Path.Combine("external", type));

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            var path = System.IO.Path.Combine(HostDir("shared_prefs").AbsolutePath, name + ".json");
            lock (_preferences)
            {
                if (!_preferences.TryGetValue(path, out var preferences))
                {
                    _preferences[path] = preferences = new SharedPreferences(path);
                }
                return preferences;
            }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService: return _inflater ??= new LayoutInflater(this);
                case ActivityService: return new ActivityManager();
                case AudioService: return new Android.Media.AudioManager();
                case CameraService: return new Android.Hardware.Camera2.CameraManager();
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case TelephonyService: return new Android.Telephony.TelephonyManager();
                case LocationService: return new Android.Locations.LocationManager();
                case NotificationService: return new NotificationManager();
                case VibratorService: return new Vibrator();
                default: return null;
            }
        }

        public string GetString(int resId) => Resources.GetString(resId);
        public string GetString(int resId, params Java.Lang.Object[] formatArgs) => Resources.GetString(resId, formatArgs);

        public virtual void StartActivity(Intent intent) => StandInHost.StartActivity(this, intent, -1);
        public virtual ComponentName StartService(Intent service) => StandInHost.StartService(this, service);
        public virtual bool StopService(Intent service) => StandInHost.StopService(service);
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => new ConfigurationContext(this, overrideConfiguration);

        static Java.IO.File HostDir(string name)
        {
            var dir = new Java.IO.File(System.IO.Path.Combine(StandInHost.DataFolder, name));
            dir.Mkdirs();
            return dir;
        }

        sealed class ConfigurationContext : ContextWrapper
        {
            readonly Resources _configured;

            public ConfigurationContext(Context context, Configuration configuration) : base(context)
            {
                _configured = new Resources(configuration);
            }

            public override Resources Resources => _configured;
        }
    }

    /// <summary>Hands every call to its base context when it has one.</summary>
    public class ContextWrapper : Context
    {
        public ContextWrapper(Context @base)
        {
            BaseContext = @base;
        }

        public Context BaseContext { get; private set; }

        protected virtual void AttachBaseContext(Context @base)
        {
            BaseContext = @base;
        }

        internal void AttachBase(Context @base) => AttachBaseContext(@base);

        public override Context ApplicationContext => BaseContext?.ApplicationContext ?? base.ApplicationContext;
        public override Resources Resources => BaseContext?.Resources ?? base.Resources;
        public override Resources.Theme Theme => BaseContext?.Theme ?? base.Theme;
        public override string PackageName => BaseContext?.PackageName ?? base.PackageName;
        public override PackageManager PackageManager => BaseContext?.PackageManager ?? base.PackageManager;
        public override ContentResolver ContentResolver => BaseContext?.ContentResolver ?? base.ContentResolver;
        public override Java.IO.File FilesDir => BaseContext?.FilesDir ?? base.FilesDir;
        public override Java.IO.File CacheDir => BaseContext?.CacheDir ?? base.CacheDir;
        public override Java.IO.File GetExternalFilesDir(string type) => BaseContext?.GetExternalFilesDir(type) ?? base.GetExternalFilesDir(type);
        public override ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => BaseContext?.GetSharedPreferences(name, mode) ?? base.GetSharedPreferences(name, mode);
        public override Java.Lang.Object GetSystemService(string name) => BaseContext != null ? BaseContext.GetSystemService(name) : base.GetSystemService(name);
        public override Context CreateConfigurationContext(Configuration overrideConfiguration) => BaseContext?.CreateConfigurationContext(overrideConfiguration) ?? base.CreateConfigurationContext(overrideConfiguration);
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        ClearTask = 0x00008000,
        NewTask = 0x10000000,
        NoHistory = 0x40000000,
        SingleTop = 0x20000000
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }
    }

    public class Intent : Java.Lang.Object
    {
        Bundle _extras;

        public Intent()
        {
        }

        public const string ActionCall = "android.intent.action.CALL";
        public const string ActionDial = "android.intent.action.DIAL";
        public const string ActionSendto = "android.intent.action.SENDTO";
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public Intent(Context packageContext, Type type)
        {
            ComponentType = type;
        }

        public Intent(Context packageContext, Java.Lang.Class cls)
        {
            ComponentType = cls.Type;
        }

        /// <summary>The managed class the intent names (Intent(Context, Type) or (Context, Class)).</summary>
        internal Type ComponentType { get; set; }
        public ComponentName Component => ComponentType == null ? null : new ComponentName(AppResources.PackageName, Java.Lang.Class.FromType(ComponentType).Name);
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras => _extras == null ? null : new Bundle(_extras);

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent SetClass(Context packageContext, Type type)
        {
            ComponentType = type;
            return this;
        }

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, long value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, double value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);

        public Intent PutExtras(Bundle extras)
        {
            (_extras ??= new Bundle()).PutAll(extras);
            return this;
        }

        public bool HasExtra(string name) => _extras?.ContainsKey(name) == true;
        public string GetStringExtra(string name) => _extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => _extras?.GetInt(name, defaultValue) ?? defaultValue;
        public long GetLongExtra(string name, long defaultValue) => _extras?.GetLong(name, defaultValue) ?? defaultValue;
        public bool GetBooleanExtra(string name, bool defaultValue) => _extras?.GetBoolean(name, defaultValue) ?? defaultValue;
        public Bundle GetBundleExtra(string name) => _extras?.GetBundle(name);

        Intent Put(string name, object value)
        {
            (_extras ??= new Bundle()).PutValue(name, value);
            return this;
        }
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface IDialogInterfaceOnDismissListener : Android.Runtime.IJavaObject
    {
        void OnDismiss(IDialogInterface dialog);
    }

    public interface IDialogInterfaceOnCancelListener : Android.Runtime.IJavaObject
    {
        void OnCancel(IDialogInterface dialog);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; }
    }

    public enum DialogButtonType
    {
        Neutral = -3,
        Negative = -2,
        Positive = -1
    }

    public class ContentResolver : Java.Lang.Object
    {
        /// <summary>
        /// The call log holds the calls the host logged (StandInHost.LogCall; a selection "number = ?" picks one
        /// number's, newest first); no other provider holds rows (no messages): a cursor over the asked columns.
        /// </summary>
        public Android.Database.ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var rows = uri?.ToString() == Android.Provider.CallLog.Calls.ContentUri.ToString()
                ? Android.App.StandInHost.CallLog.Where(r => selectionArgs == null || selectionArgs.Length == 0 || r[0] == selectionArgs[0]).ToList()
                : new List<string[]>();
            return new Cursor(projection, rows);
        }

        sealed class Cursor : Java.Lang.Object, Android.Database.ICursor
        {
            static readonly string[] CallColumns = { Android.Provider.CallLog.Calls.Number, Android.Provider.CallLog.Calls.Duration, Android.Provider.CallLog.Calls.Date };
            readonly string[] _columns;
            readonly List<string[]> _rows;
            int _position = -1;

            public Cursor(string[] columns, List<string[]> rows)
            {
                _columns = columns ?? new string[0];
                _rows = rows;
            }

            public int Count => _rows.Count;
            public bool MoveToNext() => ++_position < _rows.Count;
            public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
            public string GetString(int columnIndex) => _position >= 0 && _position < _rows.Count ? _rows[_position][Array.IndexOf(CallColumns, _columns[columnIndex])] : throw new Java.Lang.IllegalStateException("No row");

            public void Close()
            {
            }
        }
    }

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences kept as one JSON file of typed values under the host's data folder.</summary>
    sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        readonly string _path;
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public SharedPreferences(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                foreach (var pair in JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)))
                {
                    _values[pair.Key] = Read(pair.Value);
                }
            }
        }

        public IDictionary<string, object> All
        {
            get
            {
                lock (_values)
                {
                    return new Dictionary<string, object>(_values);
                }
            }
        }

        public bool Contains(string key)
        {
            lock (_values)
            {
                return _values.ContainsKey(key);
            }
        }

        public string GetString(string key, string defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public long GetLong(string key, long defValue) => Get(key, defValue);
        public float GetFloat(string key, float defValue) => Get(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public ISharedPreferencesEditor Edit() => new Editor(this);

        T Get<T>(string key, T defValue)
        {
            lock (_values)
            {
                return _values.TryGetValue(key, out var value) && value is T typed ? typed : defValue;
            }
        }

        static object Read(JsonElement element)
        {
            var type = element.GetProperty("type").GetString();
            var value = element.GetProperty("value");
            switch (type)
            {
                case "int": return value.GetInt32();
                case "long": return value.GetInt64();
                case "float": return value.GetSingle();
                case "bool": return value.GetBoolean();
                default: return value.GetString();
            }
        }

        static string TypeName(object value) => value is int ? "int" : value is long ? "long" : value is float ? "float" : value is bool ? "bool" : "string";

        void Apply(Dictionary<string, object> changes, bool clear)
        {
            lock (_values)
            {
                if (clear)
                {
                    _values.Clear();
                }
                foreach (var change in changes)
                {
                    if (change.Value == null)
                    {
                        _values.Remove(change.Key);
                    }
                    else
                    {
                        _values[change.Key] = change.Value;
                    }
                }
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(_path));
                var json = _values.ToDictionary(p => p.Key, p => new { type = TypeName(p.Value), value = p.Value });
                File.WriteAllText(_path, JsonSerializer.Serialize(json));
            }
        }

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences _owner;
            readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            bool _clear;

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            public ISharedPreferencesEditor Clear()
            {
                _clear = true;
                return this;
            }

            public bool Commit()
            {
                _owner.Apply(_changes, _clear);
                return true;
            }

            public void Apply() => Commit();

            ISharedPreferencesEditor Put(string key, object value)
            {
                _changes[key] = value;
                return this;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
        None = 0
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags) => new PackageInfo { PackageName = packageName, VersionName = "1.0", VersionCode = 1 };
    }
}

namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public LocaleList Locales => new LocaleList(Locale);
        public void SetLocale(Java.Util.Locale locale) => Locale = locale;
    }

    public sealed class LocaleList : Java.Lang.Object
    {
        readonly Java.Util.Locale _locale;

        internal LocaleList(Java.Util.Locale locale)
        {
            _locale = locale;
        }

        public int Size() => 1;
        public Java.Util.Locale Get(int index) => _locale;
    }

    /// <summary>The app's resources, read from the files its assembly embeds (see AppResources).</summary>
    public class Resources : Java.Lang.Object
    {
        internal Resources(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; private set; }
        public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics();

        public string GetString(int id) => AppResources.GetString(id, Configuration.Locale.Language);
        public string GetString(int id, params Java.Lang.Object[] formatArgs) => AppResources.FormatJava(GetString(id), formatArgs);
        public Color GetColor(int id) => AppResources.GetColor(id);
        public Color GetColor(int id, Theme theme) => AppResources.GetColor(id);
        public ColorStateList GetColorStateList(int id) => new ColorStateList(AppResources.GetColor(id));
        public Drawable GetDrawable(int id) => AppResources.GetDrawable(id);
        public Drawable GetDrawable(int id, Theme theme) => AppResources.GetDrawable(id);
        public Theme NewTheme() => new Theme();

        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            Configuration = config;
        }

        public sealed class Theme : Java.Lang.Object
        {
            internal Theme()
            {
            }

            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes) => new TypedArray(set, attrs);
        }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    /// <summary>The values a view's XML attributes give for a styleable's attributes, by index.</summary>
    public class TypedArray : Java.Lang.Object
    {
        readonly string[] _values;

        internal TypedArray(IAttributeSet set, int[] attrs)
        {
            _values = (attrs ?? new int[0]).Select(attr => set?.GetAttributeValue(null, AppResources.NameOf("attr", attr) ?? "")).ToArray();
        }

        public int Length() => _values.Length;
        public bool HasValue(int index) => index < _values.Length && _values[index] != null;
        public string GetString(int index) => HasValue(index) ? AppResources.ResolveText(_values[index]) : null;
        public bool GetBoolean(int index, bool defValue) => HasValue(index) && bool.TryParse(_values[index], out var value) ? value : defValue;
        public int GetInt(int index, int defValue) => HasValue(index) && int.TryParse(_values[index], out var value) ? value : defValue;
        public int GetResourceId(int index, int defValue) => HasValue(index) ? AppResources.ResolveReference(_values[index]) ?? defValue : defValue;

        public void Recycle()
        {
        }
    }

    public class ColorStateList : Java.Lang.Object
    {
        public ColorStateList(Color color)
        {
            DefaultColor = color.ToArgb();
        }

        public int DefaultColor { get; }
        public static ColorStateList ValueOf(Color color) => new ColorStateList(color);
    }
}
