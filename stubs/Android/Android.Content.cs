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
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string TelephonyService = "phone";
        public const string VibratorService = "vibrator";

        static readonly Resources _resources = new Resources(new Configuration());
        LayoutInflater _inflater;
        public virtual Resources Resources => _resources;
        /// <summary>
        /// Builds a new theme on every read, unlike Android, which keeps one theme per context.
        /// </summary>
        public virtual Resources.Theme Theme => Resources.NewTheme();
        public virtual string PackageName => AppResources.PackageName;
        public virtual PackageManager PackageManager => new PackageManager();
        public virtual ContentResolver ContentResolver => new ContentResolver();
        public virtual Java.IO.File FilesDir => HostDir("files");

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
        public override Resources Resources => BaseContext?.Resources ?? base.Resources;
        public override Resources.Theme Theme => BaseContext?.Theme ?? base.Theme;
        public override string PackageName => BaseContext?.PackageName ?? base.PackageName;
        public override PackageManager PackageManager => BaseContext?.PackageManager ?? base.PackageManager;
        public override ContentResolver ContentResolver => BaseContext?.ContentResolver ?? base.ContentResolver;
        public override Java.IO.File FilesDir => BaseContext?.FilesDir ?? base.FilesDir;
        public override Java.Lang.Object GetSystemService(string name) => BaseContext != null ? BaseContext.GetSystemService(name) : base.GetSystemService(name);
        public override Context CreateConfigurationContext(Configuration overrideConfiguration) => BaseContext?.CreateConfigurationContext(overrideConfiguration) ?? base.CreateConfigurationContext(overrideConfiguration);
    }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x04000000,
        ClearTask = 0x00008000,
        NewTask = 0x10000000,
        SingleTop = 0x20000000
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

        /// <summary>The managed class the intent names (Intent(Context, Type) or (Context, Class)).</summary>
        internal Type ComponentType { get; set; }
        public ComponentName Component => ComponentType == null ? null : new ComponentName(AppResources.PackageName, Java.Lang.Class.FromType(ComponentType).Name);
        public string Action { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }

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

        public Intent PutExtra(string name, string value) => Put(name, value);
        public string GetStringExtra(string name) => _extras?.GetString(name);

        Intent Put(string name, object value)
        {
            (_extras ??= new Bundle()).PutValue(name, value);
            return this;
        }
    }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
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

            public bool MoveToNext() => ++_position < _rows.Count;
            public int GetColumnIndex(string columnName) => Array.IndexOf(_columns, columnName);
            public string GetString(int columnIndex) => _position >= 0 && _position < _rows.Count ? _rows[_position][Array.IndexOf(CallColumns, _columns[columnIndex])] : throw new Java.Lang.IllegalStateException("No row");
        }
    }
}

namespace Android.Content.PM
{
    public enum Permission
    {
        Granted = 0
    }

    public enum ScreenOrientation
    {
        Portrait = 1
    }

    [Flags]
    public enum PackageInfoFlags
    {
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public string VersionName { get; internal set; }
        public int VersionCode { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>
        /// Gives version "1.0" and code 1 for any package name, unlike Android, which reports the
        /// installed package's values and throws NameNotFoundException for an unknown package.
        /// </summary>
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

        /// <summary>
        /// Gives the one locale for any index, unlike Android, whose list holds each configured
        /// locale at its own index.
        /// </summary>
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
        public ColorStateList GetColorStateList(int id) => new ColorStateList(AppResources.GetColor(id));
        public Drawable GetDrawable(int id) => AppResources.GetDrawable(id);
        public Theme NewTheme() => new Theme();

        /// <summary>
        /// Takes the new configuration but ignores the metrics, unlike Android, which applies both.
        /// </summary>
        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            Configuration = config;
        }

        public sealed class Theme : Java.Lang.Object
        {
            internal Theme()
            {
            }

            /// <summary>
            /// Ignores the default style attribute and resource, unlike Android, which falls back
            /// to them for attributes the XML does not set.
            /// </summary>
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

        public bool HasValue(int index) => index < _values.Length && _values[index] != null;
        public string GetString(int index) => HasValue(index) ? AppResources.ResolveText(_values[index]) : null;
        public bool GetBoolean(int index, bool defValue) => HasValue(index) && bool.TryParse(_values[index], out var value) ? value : defValue;

        /// <summary>
        /// Does nothing in this stub, while Android returns the array to a pool and throws if it is
        /// recycled twice.
        /// </summary>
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
    }
}
