// Stand-in of Android.App (Android host not available here): activities, dialogs, services and notifications, driven and recorded by StandInHost.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result
    {
        /// <summary>
        /// Only Canceled is defined here; Android's Result also has Ok (-1) and FirstUser (1).
        /// </summary>
        Canceled = 0
    }

    public enum Importance
    {
        Foreground = 100
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool NoHistory { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public Type ParentActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
        }
    }

    enum ActivityState
    {
        Creating,
        Created,
        Started,
        Resumed,
        Destroyed
    }

    public class Application : ContextWrapper
    {
        static Application _context;

        public Application() : base(null)
        {
        }

        /// <summary>The application context of this process.</summary>
        public static Context Context => _context ??= new Application();

        /// <summary>The app's assembly, set by StandInHost.Start: its Resource class and embedded resources are read.</summary>
        public static Assembly AppAssembly { get; set; }
    }

    public class Activity : ContextThemeWrapper
    {
        readonly FrameLayout _decor;
        FragmentManager _fragmentManager;

        public Activity() : base(null)
        {
            _decor = new FrameLayout(this) { Id = Android.Resource.Id.Content };
        }

        public Intent Intent { get; set; }
        public string Title { get; set; }
        public bool IsFinishing { get; internal set; }
        public bool IsDestroyed => State == ActivityState.Destroyed;
        public LayoutInflater LayoutInflater => (LayoutInflater)GetSystemService(LayoutInflaterService);
        public FragmentManager FragmentManager => _fragmentManager ??= new FragmentManager(this);

        /// <summary>The window's root; the content view is its child.</summary>
        public View Decor => _decor;
        internal ActivityState State { get; set; }
        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }

        public virtual void SetContentView(int layoutResID)
        {
            _decor.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, _decor, true);
        }

        public virtual void SetContentView(View view)
        {
            _decor.RemoveAllViews();
            _decor.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => _decor.FindViewById<T>(id);
        public View FindViewById(int id) => _decor.FindViewById(id);
        /// <summary>
        /// Runs the action at once on the calling thread, unlike Android, which runs it immediately
        /// only on the UI thread and otherwise posts it to the UI thread's queue.
        /// </summary>
        public void RunOnUiThread(Action action) => action();

        /// <summary>The focused view of the window, if any.</summary>
        public View CurrentFocus => Focused(_decor);

        /// <summary>Delivers a key to the focused view.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) => CurrentFocus?.DispatchKeyEvent(e) ?? false;

        static View Focused(View view)
        {
            if (view.IsFocused)
            {
                return view;
            }
            var group = view as ViewGroup;
            for (var i = 0; group != null && i < group.ChildCount; i++)
            {
                var focused = Focused(group.GetChildAt(i));
                if (focused != null)
                {
                    return focused;
                }
            }
            return null;
        }
        public virtual void Finish() => StandInHost.Finish(this);

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed() => Finish();

        internal virtual void DispatchState(ActivityState state)
        {
        }

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            State = ActivityState.Created;
            DispatchState(State);
        }

        internal void PerformStart(bool restart)
        {
            if (restart)
            {
                OnRestart();
            }
            OnStart();
            State = ActivityState.Started;
            _decor.Layout(0, 0, Resources.DisplayMetrics.WidthPixels, Resources.DisplayMetrics.HeightPixels);
            _decor.DispatchAttached(true);
            _decor.DispatchWindowVisibility(ViewStates.Visible);
            DispatchState(State);
        }

        internal void PerformResume()
        {
            OnResume();
            State = ActivityState.Resumed;
            DispatchState(State);
        }

        internal void PerformPause()
        {
            DispatchState(ActivityState.Started);
            OnPause();
            State = ActivityState.Started;
        }

        internal void PerformStop()
        {
            DispatchState(ActivityState.Created);
            _decor.DispatchWindowVisibility(ViewStates.Gone);
            OnStop();
            State = ActivityState.Created;
        }

        internal void PerformDestroy()
        {
            DispatchState(ActivityState.Destroyed);
            OnDestroy();
            _decor.DispatchAttached(false);
            State = ActivityState.Destroyed;
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);
    }

    public class ActivityManager : Java.Lang.Object
    {
        /// <summary>One task, whose top is the host's top activity.</summary>
        public IList<AppTask> AppTasks => new List<AppTask> { new AppTask() };

        /// <summary>
        /// Always reports Foreground in this stub, whereas Android fills in the process's actual
        /// importance.
        /// </summary>
        public static void GetMyMemoryState(RunningAppProcessInfo outState) => outState.Importance = Importance.Foreground;

        public class AppTask : Java.Lang.Object
        {
            public RecentTaskInfo TaskInfo => new RecentTaskInfo();
        }

        public class RecentTaskInfo : Java.Lang.Object
        {
            public ComponentName TopActivity => StandInHost.Top == null ? null : new ComponentName(StandInHost.Top.PackageName, StandInHost.Top.Class.Name);
        }

        public class RunningAppProcessInfo : Java.Lang.Object
        {
            public Importance Importance { get; set; }
        }
    }

    /// <summary>A window over an activity; while showing it is in StandInHost.Dialogs.</summary>
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        View _content;
        IDialogInterfaceOnDismissListener _dismissListener;
        IDialogInterfaceOnCancelListener _cancelListener;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; private set; } = true;
        internal string TitleText { get; private set; }
        internal View Content => _content;

        public event EventHandler ShowEvent;
        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;

        /// <summary>
        /// Ignored in this stub, whereas Android, when this is set, cancels the dialog on a touch
        /// outside it.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
        }

        public virtual void SetTitle(string title) => TitleText = title;
        public void SetContentView(View view) => _content = view;
        public void SetOnDismissListener(IDialogInterfaceOnDismissListener listener) => _dismissListener = listener;
        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener) => _cancelListener = listener;

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            if ((Context as Activity)?.State == ActivityState.Destroyed)
            {
                throw new Android.Views.WindowManagerBadTokenException("Unable to add window -- token is not valid; is your activity running?");
            }
            OnPrepareShow();
            IsShowing = true;
            StandInHost.AddDialog(this);
            _content?.Layout(0, 0, Context.Resources.DisplayMetrics.WidthPixels, Context.Resources.DisplayMetrics.HeightPixels / 2);
            _content?.DispatchAttached(true);
            ShowEvent?.Invoke(this, EventArgs.Empty);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            StandInHost.RemoveDialog(this);
            _content?.DispatchAttached(false);
            DismissEvent?.Invoke(this, EventArgs.Empty);
            _dismissListener?.OnDismiss(this);
        }

        public virtual void Cancel()
        {
            if (!IsShowing)
            {
                return;
            }
            CancelEvent?.Invoke(this, EventArgs.Empty);
            _cancelListener?.OnCancel(this);
            Dismiss();
        }

        internal virtual void OnPrepareShow()
        {
        }
    }

    /// <summary>Title, message, buttons and items of an alert; pressing a button calls its handler and dismisses.</summary>
    internal sealed class AlertController
    {
        readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();
        readonly Dictionary<int, Button> _buttonViews = new Dictionary<int, Button>();
        ListView _listView;

        public Context Context;
        public string Title;
        public string Message;
        public View View;
        public View CustomTitle;
        public bool Cancelable = true;
        public string[] Items;
        public IListAdapter Adapter;
        public bool SingleChoice;
        public int CheckedItem = -1;
        public EventHandler<DialogClickEventArgs> ItemHandler;
        public Dialog Dialog;

        public void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler) => _buttons[which] = (text, handler);

        public IReadOnlyList<string> ButtonTexts => new[] { -1, -3, -2 }.Where(_buttons.ContainsKey).Select(w => _buttons[w].Text).ToList();

        public IListAdapter ItemsAdapter => Adapter ?? (Items == null ? null : new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleListItem1, Items));

        public ListView ListView
        {
            get
            {
                if (_listView == null && ItemsAdapter != null)
                {
                    _listView = new ListView(Context) { Adapter = ItemsAdapter };
                    if (SingleChoice && CheckedItem >= 0)
                    {
                        _listView.SetItemChecked(CheckedItem, true);
                    }
                }
                return _listView;
            }
        }

        public Button GetButton(int which)
        {
            if (!_buttons.ContainsKey(which))
            {
                return null;
            }
            if (!_buttonViews.TryGetValue(which, out var button))
            {
                _buttonViews[which] = button = new Button(Context) { Text = _buttons[which].Text };
                button.SetOnClickListener(new ClickListener(() => Press(which)));
            }
            return button;
        }

        /// <summary>Presses the button as a tap on it would: through its view, whose listener the app may have replaced.</summary>
        public void Tap(int which) => GetButton(which)?.PerformClick();

        void Press(int which)
        {
            _buttons[which].Handler?.Invoke(Dialog, new DialogClickEventArgs(which));
            Dialog.Dismiss();
        }

        public void Pick(int index)
        {
            if (SingleChoice)
            {
                CheckedItem = index;
                ListView?.SetItemChecked(index, true);
                ItemHandler?.Invoke(Dialog, new DialogClickEventArgs(index));
                return;
            }
            ItemHandler?.Invoke(Dialog, new DialogClickEventArgs(index));
            Dialog.Dismiss();
        }

        public void Apply(Dialog dialog)
        {
            Dialog = dialog;
            dialog.SetCancelable(Cancelable);
            if (Title != null)
            {
                dialog.SetTitle(Title);
            }
            if (View != null)
            {
                dialog.SetContentView(View);
            }
        }

        sealed class ClickListener : Java.Lang.Object, View.IOnClickListener
        {
            readonly Action _action;

            public ClickListener(Action action)
            {
                _action = action;
            }

            public void OnClick(View v) => _action();
        }
    }

    public class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context)
        {
            Controller = new AlertController { Context = context };
        }

        internal AlertController Controller { get; private set; }
        public Button GetButton(int whichButton) => Controller.GetButton(whichButton);

        public class Builder : Java.Lang.Object
        {
            readonly AlertController _c;

            public Builder(Context context)
            {
                _c = new AlertController { Context = context };
                Context = context;
            }

            public Context Context { get; }
            public Builder SetTitle(string title) => Set(() => _c.Title = title);
            public Builder SetTitle(int titleId) => SetTitle(Context.GetString(titleId));
            public Builder SetTitle(Java.Lang.ICharSequence title) => SetTitle(title?.ToString());
            public Builder SetMessage(string message) => Set(() => _c.Message = message);
            public Builder SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _c.SetButton(-1, text, handler));
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _c.SetButton(-2, text, handler));
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _c.SetButton(-3, text, handler));
            public Builder SetCancelable(bool cancelable) => Set(() => _c.Cancelable = cancelable);
            public Builder SetView(View view) => Set(() => _c.View = view);
            public Builder SetCustomTitle(View customTitleView) => Set(() => _c.CustomTitle = customTitleView);
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Set(() => { _c.Items = items; _c.ItemHandler = handler; });
            public Builder SetSingleChoiceItems(IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Set(() => { _c.Adapter = adapter; _c.SingleChoice = true; _c.CheckedItem = checkedItem; _c.ItemHandler = handler; });

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(Context) { Controller = _c };
                _c.Apply(dialog);
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }

            Builder Set(Action action)
            {
                action();
                return this;
            }
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        /// <summary>The host sets the date on DatePicker, then presses the positive button.</summary>
        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, monthOfYear, dayOfMonth);
            Controller.Dialog = this;
            Controller.View = DatePicker;
            // The button texts are fixed English here, whereas Android takes them from its
            // localized system strings.
            Controller.SetButton(-1, "OK", (s, e) => callBack?.Invoke(this, new DateSetEventArgs(DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth)));
            Controller.SetButton(-2, "Cancel", null);
            SetContentView(DatePicker);
        }

        public DatePicker DatePicker { get; }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year;
                MonthOfYear = monthOfYear;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; }
            public int MonthOfYear { get; }
            public int DayOfMonth { get; }
            public DateTime Date => new DateTime(Year, MonthOfYear + 1, DayOfMonth);
        }
    }

    /// <summary>The platform (non-support) fragment: added views go into their container.</summary>
    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }
        public string Tag { get; internal set; }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity _activity;

        internal FragmentManager(Activity activity)
        {
            _activity = activity;
        }

        internal List<Fragment> Added { get; } = new List<Fragment>();

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(_activity);
        public Fragment FindFragmentByTag(string tag) => Added.LastOrDefault(f => f.Tag == tag);
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly Activity _activity;
        readonly List<(int ContainerId, Fragment Fragment)> _added = new List<(int, Fragment)>();

        internal FragmentTransaction(Activity activity)
        {
            _activity = activity;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            fragment.Tag = tag;
            _added.Add((containerViewId, fragment));
            return this;
        }

        public int Commit()
        {
            foreach (var (containerId, fragment) in _added)
            {
                var container = _activity.FindViewById<ViewGroup>(containerId);
                fragment.Activity = _activity;
                _activity.FragmentManager.Added.Add(fragment);
                fragment.View = fragment.OnCreateView(_activity.LayoutInflater, container, null);
                if (fragment.View != null)
                {
                    container?.AddView(fragment.View);
                }
            }
            // Adds the fragments and creates their views synchronously and returns 0. Android
            // instead schedules the transaction to run later and returns the back stack entry id,
            // or a negative number when the transaction is not added to the back stack.
            return 0;
        }
    }

    /// <summary>Posted notifications are recorded by the host (StandInHost.TakeNotifications).</summary>
    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification) => StandInHost.Notify(id, notification);
        public void CancelAll() => StandInHost.CancelNotification(null);

        /// <summary>
        /// Does nothing here, whereas Android registers the channel so that notifications posted to
        /// its id can be shown.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel)
        {
        }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Title { get; set; }
        internal string Text { get; set; }
    }

    public enum NotificationImportance
    {
        Default = 3
    }

    public class NotificationChannel : Java.Lang.Object
    {
        /// <summary>
        /// Name and importance are dropped in this stub, whereas Android's channel keeps both and
        /// exposes them.
        /// </summary>
        public NotificationChannel(string id, string name, NotificationImportance importance)
        {
            Id = id;
        }

        public string Id { get; }
    }

    public enum StartCommandFlags
    {
        None = 0
    }

    public enum StartCommandResult
    {
        NotSticky = 2,
        Sticky = 1
    }

    /// <summary>Started by Context.StartService: OnCreate once, then OnStartCommand per start.</summary>
    public abstract class Service : ContextWrapper
    {
        protected Service() : base(null)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;

        public virtual void OnDestroy()
        {
        }

        public void StopSelf() => StandInHost.StopService(new Intent(this, GetType()));
    }

    /// <summary>Handles each start on a worker, then stops itself.</summary>
    public abstract class IntentService : Service
    {
        /// <summary>
        /// The name is ignored here; Android uses it to name the worker thread.
        /// </summary>
        protected IntentService(string name)
        {
        }

        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            // Each start runs on its own thread-pool task and then stops the service, so several
            // intents can be handled at once. Android's IntentService handles intents one at a
            // time on a single worker thread and stops only after the last queued one.
            Task.Run(() =>
            {
                try
                {
                    OnHandleIntent(intent);
                }
                finally
                {
                    StopSelf();
                }
            });
            return StartCommandResult.NotSticky;
        }

        protected abstract void OnHandleIntent(Intent intent);
    }
}

namespace Android.Views
{
    public class ContextThemeWrapper : ContextWrapper
    {
        LayoutInflater _inflater;

        public ContextThemeWrapper(Context @base) : base(@base)
        {
        }

        /// <summary>The inflater of the base context, cloned once so that views get this context.</summary>
        public override Java.Lang.Object GetSystemService(string name)
        {
            if (name == LayoutInflaterService)
            {
                return _inflater ??= ((LayoutInflater)(BaseContext ?? Android.App.Application.Context).GetSystemService(name)).CloneInContext(this);
            }
            return base.GetSystemService(name);
        }
    }
}
