// Stand-in of the Android system's part (Android host not available here): the launcher and activity stack that the host program and the tests drive.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    /// <summary>
    /// Plays Android's part for the app. <see cref="Start"/> sets the data folder (Context.FilesDir, CacheDir,
    /// preferences and the device id live under it) and the app assembly (its Resource class and embedded
    /// Resources/ files), then launches the activity marked [Activity(MainLauncher = true)].
    /// <see cref="Top"/> and <see cref="Stack"/> give the activities (bottom first); StartActivity and Finish
    /// move them through their lifecycle. <see cref="Dialogs"/> lists open dialogs (<see cref="Describe"/> reads
    /// one), <see cref="Press"/> presses a button of the top dialog (or a view of the top screen) by its text or
    /// id name, <see cref="Type"/> types into a field of either, <see cref="Pick"/> picks an item of the top dialog or open popup menu, <see cref="Back"/> is the
    /// back key. <see cref="TakeToasts"/> and <see cref="TakeNotifications"/> return what was shown since the last
    /// call; <see cref="TakeIntents"/> the intents handed to other apps (dialler, messages, settings). Work the app posts (View.Post, Handler.Post, delayed posts once due) runs in <see cref="RunPending"/>,
    /// which every call here runs at its end. One app per process: tests using it must not run in parallel.
    /// </summary>
    public static class StandInHost
    {
        static readonly object _sync = new object();
        static readonly List<Activity> _stack = new List<Activity>();
        static readonly List<Dialog> _dialogs = new List<Dialog>();
        static readonly List<string> _toasts = new List<string>();
        static readonly List<PostedNotification> _notifications = new List<PostedNotification>();
        static readonly List<Intent> _intents = new List<Intent>();
        static readonly List<string[]> _callLog = new List<string[]>();
        static readonly ConcurrentQueue<Action> _pending = new ConcurrentQueue<Action>();
        static readonly Dictionary<Type, Service> _services = new Dictionary<Type, Service>();
        static (IMenu Menu, Action<IMenuItem> Click)? _menu;
        static int _generation;

        /// <summary>The intent extra naming the screen an activity class shown for several screens shows.</summary>
        public const string ScreenExtra = "StandInScreen";

        public static string DataFolder { get; private set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-stand-in");

        public static Activity Top
        {
            get
            {
                lock (_sync)
                {
                    return _stack.LastOrDefault();
                }
            }
        }

        public static IReadOnlyList<Activity> Stack
        {
            get
            {
                lock (_sync)
                {
                    return _stack.ToList();
                }
            }
        }

        public static IReadOnlyList<Dialog> Dialogs
        {
            get
            {
                lock (_sync)
                {
                    return _dialogs.ToList();
                }
            }
        }

        /// <summary>The items of the open popup menu, if any.</summary>
        public static IReadOnlyList<string> MenuItems
        {
            get
            {
                lock (_sync)
                {
                    var menu = _menu?.Menu;
                    return menu == null ? new List<string>() : Enumerable.Range(0, menu.Size()).Select(i => menu.GetItem(i).TitleFormatted).ToList();
                }
            }
        }

        /// <summary>Ends whatever ran before, then launches the app's main activity with the given data folder.</summary>
        public static Activity Start(Assembly app, string dataFolder)
        {
            lock (_sync)
            {
                foreach (var activity in _stack.AsEnumerable().Reverse().ToList())
                {
                    _stack.Remove(activity);
                    Destroy(activity);
                }
                foreach (var service in _services.Values.ToList())
                {
                    service.OnDestroy();
                }
                _services.Clear();
                _dialogs.Clear();
                _toasts.Clear();
                _notifications.Clear();
                _intents.Clear();
                _callLog.Clear();
                _menu = null;
                while (_pending.TryDequeue(out _))
                {
                }
                _generation++;
                DataFolder = System.IO.Path.GetFullPath(dataFolder);
                System.IO.Directory.CreateDirectory(DataFolder);
                Application.AppAssembly = app;
                AppResources.Load(app);
            }
            var launcher = app.GetTypes().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("No activity with [Activity(MainLauncher = true)] in " + app.GetName().Name);
            var intent = new Intent(Application.Context, launcher) { Action = "android.intent.action.MAIN" };
            StartActivity(Application.Context, intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTask), -1);
            return Top;
        }

        /// <summary>The back key: cancels the top dialog when it is cancelable, else OnBackPressed of the top activity.</summary>
        public static void Back()
        {
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                if (dialog.Cancelable)
                {
                    dialog.Cancel();
                }
            }
            else if (_menu != null)
            {
                _menu = null;
            }
            else
            {
                Top?.OnBackPressed();
            }
            RunPending();
        }

        public static DialogInfo Describe(Dialog dialog)
        {
            var alert = (dialog as AlertDialog)?.Controller ?? (dialog as AndroidX.AppCompat.App.AlertDialog)?.Controller;
            var adapter = alert?.ItemsAdapter;
            var items = new List<string>();
            for (var i = 0; adapter != null && i < adapter.Count; i++)
            {
                items.Add(TextOf(adapter.GetView(i, null, null)));
            }
            var fields = new List<KeyValuePair<string, string>>();
            var rows = new List<string>();
            ReadView(dialog.Content, fields, rows);
            return new DialogInfo(dialog, alert?.Title ?? TextOf(alert?.CustomTitle) ?? dialog.TitleText, alert?.Message, alert?.ButtonTexts ?? new List<string>(), items, alert?.SingleChoice == true ? alert.CheckedItem : -1, dialog.Content, fields, rows);
        }

        /// <summary>Types the text into the field (by id name) of the top dialog, else of the top screen, as a keyboard would. False when there is none.</summary>
        public static bool Type(string id, string text)
        {
            var dialog = Dialogs.LastOrDefault();
            var root = dialog != null ? dialog.Content : Top?.Decor;
            var field = AppResources.ResolveReference("@id/" + id) is int found ? root?.FindViewById(found) as EditText : null;
            if (field != null)
            {
                field.Text = text;
            }
            RunPending();
            return field != null;
        }

        /// <summary>
        /// Presses, in the top dialog when one is open (else on the top screen), the button whose text is the
        /// given one (ignoring case), else the shown view whose text or id name it is. False when there is none
        /// (a hidden view, or one in a hidden parent, is not pressed).
        /// </summary>
        public static bool Press(string textOrId)
        {
            var dialog = Dialogs.LastOrDefault();
            var alert = (dialog as AlertDialog)?.Controller ?? (dialog as AndroidX.AppCompat.App.AlertDialog)?.Controller;
            var pressed = false;
            var which = new[] { -1, -2, -3 }.FirstOrDefault(w => string.Equals(alert?.GetButton(w)?.Text, textOrId, StringComparison.OrdinalIgnoreCase));
            if (which != 0)
            {
                alert.Tap(which);
                pressed = true;
            }
            else
            {
                var root = dialog != null ? dialog.Content : Top?.Decor;
                var view = FindByText(root, textOrId);
                var id = AppResources.ResolveReference("@id/" + textOrId);
                view ??= id == null ? null : root?.FindViewById(id.Value);
                pressed = view != null ? view.IsShown && Tap(view) : dialog == null && Top != null && SelectMenuItem(Top.Decor, textOrId, id);
            }
            RunPending();
            return pressed;
        }

        /// <summary>Picks an item (by text, ignoring case, or by number from 0) of the top dialog or open popup menu.</summary>
        public static bool Pick(string textOrIndex)
        {
            var picked = false;
            var dialog = Dialogs.LastOrDefault();
            if (dialog != null)
            {
                var info = Describe(dialog);
                var index = IndexOf(info.Items, textOrIndex);
                var alert = (dialog as AlertDialog)?.Controller ?? (dialog as AndroidX.AppCompat.App.AlertDialog)?.Controller;
                if (alert != null && index >= 0)
                {
                    alert.Pick(index);
                    picked = true;
                }
            }
            else if (_menu != null)
            {
                var (menu, click) = _menu.Value;
                var index = IndexOf(MenuItems, textOrIndex);
                if (index >= 0)
                {
                    _menu = null;
                    click(menu.GetItem(index));
                    picked = true;
                }
            }
            RunPending();
            return picked;
        }

        /// <summary>Toasts shown since the last call.</summary>
        public static IList<string> TakeToasts()
        {
            lock (_sync)
            {
                var toasts = _toasts.ToList();
                _toasts.Clear();
                return toasts;
            }
        }

        /// <summary>Notifications posted (or, with a null title and text, cancelled) since the last call.</summary>
        public static IList<PostedNotification> TakeNotifications()
        {
            lock (_sync)
            {
                var notifications = _notifications.ToList();
                _notifications.Clear();
                return notifications;
            }
        }

        /// <summary>Intents with an action and no class of the app (a call, a message, a settings page) started since the last call.</summary>
        public static IList<Intent> TakeIntents()
        {
            lock (_sync)
            {
                var intents = _intents.ToList();
                _intents.Clear();
                return intents;
            }
        }

        /// <summary>Enters a finished call in the device's call log, as the dialler does when the call ends; the courier is then back in the app, whose top activity pauses and resumes.</summary>
        public static void LogCall(string number, int durationSeconds)
        {
            lock (_sync)
            {
                _callLog.Add(new[] { number, durationSeconds.ToString(), DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString() });
                var top = _stack.LastOrDefault();
                if (top?.State == ActivityState.Resumed)
                {
                    top.PerformPause();
                    Bring(top);
                }
            }
            RunPending();
        }

        /// <summary>The call log rows (number, duration, date), newest first.</summary>
        internal static List<string[]> CallLog
        {
            get
            {
                lock (_sync)
                {
                    return _callLog.AsEnumerable().Reverse().ToList();
                }
            }
        }

        /// <summary>Runs the work posted so far (and delayed work that is due), including what it posts in turn.</summary>
        public static void RunPending()
        {
            while (_pending.TryDequeue(out var action))
            {
                action();
            }
        }

        internal static void Post(Action action, long delayMillis)
        {
            if (delayMillis <= 0)
            {
                _pending.Enqueue(action);
                return;
            }
            var generation = _generation;
            Timer timer = null;
            timer = new Timer(_ =>
            {
                timer.Dispose();
                if (generation == _generation)
                {
                    _pending.Enqueue(action);
                }
            }, null, delayMillis, Timeout.Infinite);
        }

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            lock (_sync)
            {
                Launch(from, intent, requestCode);
            }
        }

        static void Launch(Context from, Intent intent, int requestCode)
        {
            if (intent.ComponentType == null && intent.Action != null)
            {
                _intents.Add(intent);
                return;
            }
            var type = intent.ComponentType ?? throw new ActivityNotFoundException("No activity class in the intent (action " + intent.Action + ")");
            if (intent.Flags.HasFlag(ActivityFlags.NewTask) && intent.Flags.HasFlag(ActivityFlags.ClearTask))
            {
                foreach (var old in _stack.AsEnumerable().Reverse().ToList())
                {
                    old.IsFinishing = true;
                    _stack.Remove(old);
                    Destroy(old);
                }
            }
            else if (intent.Flags.HasFlag(ActivityFlags.ClearTop) && _stack.Any(a => IsScreen(a, type, intent)))
            {
                var existing = _stack.Last(a => IsScreen(a, type, intent));
                foreach (var above in _stack.Skip(_stack.IndexOf(existing) + 1).Reverse().ToList())
                {
                    above.IsFinishing = true;
                    _stack.Remove(above);
                    Destroy(above);
                }
                if (intent.Flags.HasFlag(ActivityFlags.SingleTop))
                {
                    existing.PerformNewIntent(intent);
                    Bring(existing);
                    return;
                }
                existing.IsFinishing = true;
                _stack.Remove(existing);
                Destroy(existing);
            }
            else if (intent.Flags.HasFlag(ActivityFlags.SingleTop) && _stack.LastOrDefault() is Activity top && IsScreen(top, type, intent))
            {
                _stack.Last().PerformNewIntent(intent);
                return;
            }
            var previous = _stack.LastOrDefault();
            if (previous?.State == ActivityState.Resumed)
            {
                previous.PerformPause();
            }
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            activity.AttachBase(Application.Context);
            activity.Caller = from as Activity;
            activity.RequestCode = requestCode;
            _stack.Add(activity);
            activity.PerformCreate(null);
            if (activity.IsFinishing)
            {
                activity.PerformDestroy();
                return;
            }
            activity.PerformStart(false);
            if (!activity.IsFinishing)
            {
                activity.PerformResume();
            }
            if (previous != null && _stack.Contains(previous) && _stack.LastOrDefault() != previous)
            {
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    previous.IsFinishing = true;
                    _stack.Remove(previous);
                }
                Destroy(previous, previous.IsFinishing);
            }
        }

        /// <summary>
        /// Whether an activity is the screen an intent starts: the same class and, for a class shown for
        /// several screens, the same <see cref="ScreenExtra"/> (as each screen's own class is on Android).
        /// </summary>
        static bool IsScreen(Activity activity, Type type, Intent intent) =>
            activity.GetType() == type && activity.Intent?.GetStringExtra(ScreenExtra) == intent.GetStringExtra(ScreenExtra);

        /// <summary>Starts and resumes an activity that is (now) on top.</summary>
        static void Bring(Activity activity)
        {
            if (activity.State == ActivityState.Created)
            {
                activity.PerformStart(true);
            }
            if (activity.State == ActivityState.Started)
            {
                activity.PerformResume();
            }
        }

        /// <summary>Takes an activity down to stopped, or to destroyed.</summary>
        static void Destroy(Activity activity, bool destroy = true)
        {
            if (activity.State == ActivityState.Resumed)
            {
                activity.PerformPause();
            }
            if (activity.State == ActivityState.Started)
            {
                activity.PerformStop();
            }
            if (destroy && activity.State == ActivityState.Created)
            {
                activity.PerformDestroy();
                foreach (var dialog in _dialogs.Where(d => d.Context == activity).ToList())
                {
                    _dialogs.Remove(dialog);
                }
            }
        }

        internal static void Finish(Activity activity)
        {
            lock (_sync)
            {
                if (activity.IsFinishing && !_stack.Contains(activity))
                {
                    return;
                }
                activity.IsFinishing = true;
                var wasTop = _stack.LastOrDefault() == activity;
                if (activity.State == ActivityState.Resumed)
                {
                    activity.PerformPause();
                }
                _stack.Remove(activity);
                var below = _stack.LastOrDefault();
                if (wasTop && below != null)
                {
                    if (activity.RequestCode >= 0 && activity.Caller == below)
                    {
                        below.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
                    }
                    Bring(below);
                }
                if (activity.State != ActivityState.Creating)
                {
                    Destroy(activity);
                }
            }
        }

        internal static ComponentName StartService(Context from, Intent intent)
        {
            if (intent.ComponentType == null)
            {
                return null;
            }
            ServiceOf(intent.ComponentType).OnStartCommand(intent, StartCommandFlags.None, 1);
            return intent.Component;
        }

        /// <summary>The running service of that class, created (OnCreate) on first use.</summary>
        public static Service ServiceOf(Type type)
        {
            lock (_sync)
            {
                if (!_services.TryGetValue(type, out var service))
                {
                    _services[type] = service = (Service)Activator.CreateInstance(type);
                    service.AttachBase(Application.Context);
                    service.OnCreate();
                }
                return service;
            }
        }

        internal static bool StopService(Intent intent)
        {
            Service service;
            lock (_sync)
            {
                if (intent.ComponentType == null || !_services.Remove(intent.ComponentType, out service))
                {
                    return false;
                }
            }
            service.OnDestroy();
            return true;
        }

        internal static void AddDialog(Dialog dialog)
        {
            lock (_sync)
            {
                _dialogs.Add(dialog);
            }
        }

        internal static void RemoveDialog(Dialog dialog)
        {
            lock (_sync)
            {
                _dialogs.Remove(dialog);
            }
        }

        internal static void ShowMenu(IMenu menu, Action<IMenuItem> click)
        {
            lock (_sync)
            {
                _menu = (menu, click);
            }
        }

        internal static void AddToast(string text)
        {
            lock (_sync)
            {
                _toasts.Add(text);
            }
        }

        internal static void Notify(int id, Notification notification)
        {
            lock (_sync)
            {
                _notifications.Add(new PostedNotification(id, notification.Title, notification.Text));
            }
        }

        internal static void CancelNotification(int? id)
        {
            lock (_sync)
            {
                _notifications.Add(new PostedNotification(id ?? 0, null, null));
            }
        }

        static int IndexOf(IReadOnlyList<string> items, string textOrIndex)
        {
            // By its text, or its first line (a time slot's "Evening\n (0 Shipments)" is picked as Evening).
            var index = items.ToList().FindIndex(i => string.Equals(i?.Trim(), textOrIndex?.Trim(), StringComparison.OrdinalIgnoreCase)
                || string.Equals(i?.Split('\n')[0].Trim(), textOrIndex?.Trim(), StringComparison.OrdinalIgnoreCase));
            return index >= 0 ? index : int.TryParse(textOrIndex, out var number) && number >= 0 && number < items.Count ? number : -1;
        }

        /// <summary>A drawer's menu item, by title or id name.</summary>
        static bool SelectMenuItem(View view, string text, int? id)
        {
            if (view is Google.Android.Material.Navigation.NavigationView navigation)
            {
                for (var i = 0; i < navigation.Menu.Size(); i++)
                {
                    var item = navigation.Menu.GetItem(i);
                    if (item.ItemId == id || string.Equals(item.TitleFormatted, text, StringComparison.OrdinalIgnoreCase))
                    {
                        return navigation.Select(item);
                    }
                }
            }
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++)
            {
                if (SelectMenuItem(group.GetChildAt(i), text, id))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The shown text views of a dialog's own view (id name and text; fields even when empty) and the rows of its lists (their texts).</summary>
        static void ReadView(View view, List<KeyValuePair<string, string>> fields, List<string> rows)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return;
            }
            var group = view as ViewGroup;
            if (view is AdapterView || view is AndroidX.RecyclerView.Widget.RecyclerView)
            {
                for (var i = 0; i < group.ChildCount; i++)
                {
                    var texts = new List<KeyValuePair<string, string>>();
                    ReadView(group.GetChildAt(i), texts, rows);
                    rows.Add(string.Join(" ", texts.Select(t => t.Value).Where(t => !string.IsNullOrEmpty(t))));
                }
                return;
            }
            if (view is TextView text && (view is EditText || !string.IsNullOrEmpty(text.Text)))
            {
                fields.Add(new KeyValuePair<string, string>(AppResources.NameOf("id", view.Id), text.Text));
            }
            for (var i = 0; group != null && i < group.ChildCount; i++)
            {
                ReadView(group.GetChildAt(i), fields, rows);
            }
        }

        static string TextOf(View view) => view is TextView text ? text.Text : view is ViewGroup group ? Enumerable.Range(0, group.ChildCount).Select(i => TextOf(group.GetChildAt(i))).FirstOrDefault(t => !string.IsNullOrEmpty(t)) : null;

        static View FindByText(View view, string text)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
            {
                return null;
            }
            if (view is TextView textView && string.Equals(textView.Text?.Trim(), text?.Trim(), StringComparison.OrdinalIgnoreCase))
            {
                return view;
            }
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++)
            {
                var found = FindByText(group.GetChildAt(i), text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>A tap: the view's click listener, else the nearest ancestor's, else the row's item click in a list.</summary>
        static bool Tap(View view)
        {
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v.Enabled && v.PerformClick())
                {
                    return true;
                }
                if (v.Parent is AdapterView list)
                {
                    var position = list.IndexOfChild(v);
                    return list.PerformItemClick(v, position, list.Adapter?.GetItemId(position) ?? position);
                }
            }
            return false;
        }

        public sealed class DialogInfo
        {
            internal DialogInfo(Dialog dialog, string title, string message, IReadOnlyList<string> buttons, IReadOnlyList<string> items, int checkedItem, View view, IReadOnlyList<KeyValuePair<string, string>> fields, IReadOnlyList<string> rows)
            {
                Dialog = dialog;
                Title = title;
                Message = message;
                Buttons = buttons;
                Items = items;
                CheckedItem = checkedItem;
                View = view;
                Fields = fields;
                Rows = rows;
            }

            public Dialog Dialog { get; }
            public string Title { get; }
            public string Message { get; }

            /// <summary>Button texts: positive, neutral, negative.</summary>
            public IReadOnlyList<string> Buttons { get; }

            public IReadOnlyList<string> Items { get; }

            /// <summary>The checked item of a single-choice list, else -1.</summary>
            public int CheckedItem { get; }

            /// <summary>The dialog's own content view, if any.</summary>
            public View View { get; }

            /// <summary>The text views shown in that view: id name (null for none) and text.</summary>
            public IReadOnlyList<KeyValuePair<string, string>> Fields { get; }

            /// <summary>The rows of the lists in that view, each as its texts.</summary>
            public IReadOnlyList<string> Rows { get; }
        }

        public sealed class PostedNotification
        {
            internal PostedNotification(int id, string title, string text)
            {
                Id = id;
                Title = title;
                Text = text;
            }

            public int Id { get; }
            public string Title { get; }
            public string Text { get; }
        }
    }
}

namespace Android.Content
{
    public class ActivityNotFoundException : Java.Lang.RuntimeException
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }
}
