// Stand-in of the AndroidX libraries (Android host not available here): AppCompat, Fragment, RecyclerView, ViewPager, Core, CardView, DrawerLayout, SwipeRefreshLayout.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.Activity
{
    public class ComponentActivity : Android.App.Activity
    {
    }
}

namespace AndroidX.Fragment.App
{
    public class FragmentActivity : AndroidX.Activity.ComponentActivity
    {
        FragmentManager _supportFragmentManager;

        public FragmentManager SupportFragmentManager => _supportFragmentManager ??= new FragmentManager(this, null);

        /// <summary>Pops the fragment back stack first, as the back dispatcher does.</summary>
        public override void OnBackPressed()
        {
            if (SupportFragmentManager.BackStackEntryCount > 0)
            {
                SupportFragmentManager.PopBackStackImmediate();
                return;
            }
            base.OnBackPressed();
        }

        internal override void DispatchState(ActivityState state) =>
            SupportFragmentManager.SetState(state == ActivityState.Resumed ? Fragment.Resumed : state == ActivityState.Started ? Fragment.Started : state == ActivityState.Created ? Fragment.ActivityCreated : Fragment.None);
    }

    public class Fragment : Java.Lang.Object
    {
        internal const int None = 0;
        internal const int Created = 1;
        internal const int ActivityCreated = 2;
        internal const int Started = 3;
        internal const int Resumed = 4;

        FragmentManager _childFragmentManager;

        public Fragment()
        {
        }

        internal FragmentManager Manager { get; set; }
        internal int State { get; set; }
        internal int ContainerId { get; set; }

        public FragmentActivity Activity => Manager?.Activity;
        public Context Context => Activity;
        /// <summary>
        /// With no attached activity, this stub falls back to the application's resources; AndroidX
        /// Fragment.getResources goes through requireContext and throws IllegalStateException on a
        /// detached fragment.
        /// </summary>
        public Resources Resources => (Context ?? Application.Context).Resources;
        public View View { get; internal set; }
        public Bundle Arguments { get; set; }
        public string Tag { get; internal set; }
        public bool IsAdded => Manager != null && Manager.Contains(this);
        public Fragment ParentFragment => Manager?.Parent;
        /// <summary>
        /// This stub creates the child manager on first use even when the fragment is not attached;
        /// AndroidX throws IllegalStateException when asked for it before the fragment has a host.
        /// </summary>
        public FragmentManager ChildFragmentManager => _childFragmentManager ??= new FragmentManager(null, this);

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to an activity.");
        public string GetString(int resId) => Resources.GetString(resId);
        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);
        /// <summary>
        /// This stub always answers false; the AndroidX method can return true, for example after
        /// the user has denied the permission once.
        /// </summary>
        public bool ShouldShowRequestPermissionRationale(string permission) => false;

        /// <summary>The host grants every permission; the answer comes through the pending queue.</summary>
        public void RequestPermissions(string[] permissions, int requestCode) =>
            StandInHost.Post(() => OnRequestPermissionsResult(requestCode, permissions, permissions.Select(p => Permission.Granted).ToArray()), 0);

        public static Fragment Instantiate(Context context, string fname) => Instantiate(context, fname, null);

        public static Fragment Instantiate(Context context, string fname, Bundle args)
        {
            var type = Java.Lang.Class.ForName(fname) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(fname)).FirstOrDefault(t => t != null);
            var fragment = (Fragment)Activator.CreateInstance(type ?? throw new InstantiationException("Unable to instantiate fragment " + fname));
            fragment.Arguments = args;
            return fragment;
        }

        public virtual void OnAttach(Context context)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState)
        {
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        internal virtual View PerformCreateView(LayoutInflater inflater, ViewGroup container) => OnCreateView(inflater, container, null);

        internal virtual void PerformStart() => OnStart();

        internal virtual void PerformDestroyView() => OnDestroyView();

        internal void SetChildState(int state) => _childFragmentManager?.SetState(state);

        public class InstantiationException : Java.Lang.RuntimeException
        {
            public InstantiationException(string message) : base(message)
            {
            }
        }
    }

    public interface IBackStackEntry
    {
        string Name { get; }
    }

    /// <summary>
    /// Fragments follow their host's state: attach/create, view (added to the container found by id),
    /// activity created, start, resume; and back down. Transactions run at Commit.
    /// </summary>
    public class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity _activity;
        readonly List<Fragment> _added = new List<Fragment>();
        readonly List<BackStackRecord> _backStack = new List<BackStackRecord>();
        int _state;

        internal FragmentManager(FragmentActivity activity, Fragment parent)
        {
            _activity = activity;
            Parent = parent;
        }

        internal Fragment Parent { get; }
        internal FragmentActivity Activity => _activity ?? Parent?.Activity;
        public int BackStackEntryCount => _backStack.Count;

        public event EventHandler BackStackChanged;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);
        public IBackStackEntry GetBackStackEntryAt(int index) => _backStack[index];
        public Fragment FindFragmentByTag(string tag) => _added.LastOrDefault(f => f.Tag == tag);
        /// <summary>
        /// In this stub PopBackStack pops at once, just like PopBackStackImmediate; in AndroidX,
        /// PopBackStack only queues the pop and it runs later on the main thread.
        /// </summary>
        public void PopBackStack() => PopBackStackImmediate();

        public const int PopBackStackInclusive = 1;

        /// <summary>Pops down to the entry of that name, and it too with PopBackStackInclusive; false if there is none.</summary>
        public bool PopBackStackImmediate(string name, int flags)
        {
            var index = _backStack.FindLastIndex(r => r.Name == name);
            if (index < 0)
            {
                return false;
            }
            var keep = (flags & PopBackStackInclusive) != 0 ? index : index + 1;
            while (_backStack.Count > keep)
            {
                PopBackStackImmediate();
            }
            return true;
        }

        /// <summary>Transactions run at Commit here, so none is ever pending.</summary>
        public bool ExecutePendingTransactions() => false;

        public bool PopBackStackImmediate()
        {
            if (_backStack.Count == 0)
            {
                return false;
            }
            var record = _backStack[_backStack.Count - 1];
            _backStack.RemoveAt(_backStack.Count - 1);
            foreach (var fragment in record.Added)
            {
                Remove(fragment, false);
            }
            foreach (var fragment in record.Removed)
            {
                Add(fragment, fragment.ContainerId, fragment.Tag);
            }
            BackStackChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        internal bool Contains(Fragment fragment) => _added.Contains(fragment);

        internal void Execute(List<(char Op, int ContainerId, Fragment Fragment, string Tag)> ops, string backStackName, bool addToBackStack)
        {
            var record = new BackStackRecord(backStackName);
            foreach (var (op, containerId, fragment, tag) in ops)
            {
                if (op == 'r')
                {
                    foreach (var old in _added.Where(f => f.ContainerId == containerId).ToList())
                    {
                        Remove(old, addToBackStack);
                        record.Removed.Add(old);
                    }
                }
                if (op == '-')
                {
                    Remove(fragment, addToBackStack);
                    record.Removed.Add(fragment);
                    continue;
                }
                Add(fragment, containerId, tag);
                record.Added.Add(fragment);
            }
            if (addToBackStack)
            {
                _backStack.Add(record);
                BackStackChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        internal void SetState(int state)
        {
            _state = state;
            foreach (var fragment in _added.ToList())
            {
                MoveToState(fragment, state);
            }
        }

        void Add(Fragment fragment, int containerId, string tag)
        {
            fragment.Manager = this;
            fragment.ContainerId = containerId;
            fragment.Tag = tag;
            _added.Add(fragment);
            MoveToState(fragment, _state);
        }

        void Remove(Fragment fragment, bool keep)
        {
            if (!_added.Remove(fragment))
            {
                return;
            }
            MoveToState(fragment, keep ? Fragment.Created : Fragment.None);
            if (!keep)
            {
                fragment.Manager = null;
            }
        }

        void MoveToState(Fragment f, int target)
        {
            if (f.State < Fragment.Created && target >= Fragment.Created)
            {
                f.OnAttach(Activity);
                f.OnCreate(null);
                f.State = Fragment.Created;
            }
            if (f.State < Fragment.ActivityCreated && target >= Fragment.ActivityCreated)
            {
                var container = f.ContainerId == 0 ? null : (Parent != null ? Parent.View?.FindViewById<ViewGroup>(f.ContainerId) : Activity.FindViewById<ViewGroup>(f.ContainerId));
                f.View = f.PerformCreateView(Activity.LayoutInflater, container);
                if (f.View != null)
                {
                    if (container != null && f.View.Parent == null)
                    {
                        container.AddView(f.View);
                    }
                    f.OnViewCreated(f.View, null);
                }
                f.OnActivityCreated(null);
                f.State = Fragment.ActivityCreated;
                f.SetChildState(Fragment.ActivityCreated);
            }
            if (f.State < Fragment.Started && target >= Fragment.Started)
            {
                f.PerformStart();
                f.State = Fragment.Started;
                f.SetChildState(Fragment.Started);
            }
            if (f.State < Fragment.Resumed && target >= Fragment.Resumed)
            {
                f.OnResume();
                f.State = Fragment.Resumed;
                f.SetChildState(Fragment.Resumed);
            }
            if (f.State > Fragment.Started && target <= Fragment.Started)
            {
                f.SetChildState(Fragment.Started);
                f.OnPause();
                f.State = Fragment.Started;
            }
            if (f.State > Fragment.ActivityCreated && target <= Fragment.ActivityCreated)
            {
                f.SetChildState(Fragment.ActivityCreated);
                f.OnStop();
                f.State = Fragment.ActivityCreated;
            }
            if (f.State > Fragment.Created && target <= Fragment.Created)
            {
                f.SetChildState(Fragment.Created);
                f.PerformDestroyView();
                (f.View?.Parent as ViewGroup)?.RemoveView(f.View);
                f.View = null;
                f.State = Fragment.Created;
            }
            if (f.State > Fragment.None && target <= Fragment.None)
            {
                f.SetChildState(Fragment.None);
                f.OnDestroy();
                f.OnDetach();
                f.State = Fragment.None;
            }
        }

        sealed class BackStackRecord : IBackStackEntry
        {
            public BackStackRecord(string name)
            {
                Name = name;
            }

            public string Name { get; }
            public List<Fragment> Added { get; } = new List<Fragment>();
            public List<Fragment> Removed { get; } = new List<Fragment>();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<(char Op, int ContainerId, Fragment Fragment, string Tag)> _ops = new List<(char, int, Fragment, string)>();
        string _backStackName;
        bool _addToBackStack;

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Op('+', containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Op('+', containerViewId, fragment, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => Op('+', 0, fragment, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Op('r', containerViewId, fragment, null);
        public FragmentTransaction Remove(Fragment fragment) => Op('-', fragment.ContainerId, fragment, null);
        /// <summary>
        /// In this stub the four animation resources are ignored and the transaction is returned
        /// unchanged; AndroidX records them and plays them on the transaction's enter, exit and pop
        /// changes.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        public FragmentTransaction AddToBackStack(string name)
        {
            _addToBackStack = true;
            _backStackName = name;
            return this;
        }

        public int Commit()
        {
            _manager.Execute(_ops, _backStackName, _addToBackStack);
            return _addToBackStack ? _manager.BackStackEntryCount - 1 : -1;
        }

        FragmentTransaction Op(char op, int containerId, Fragment fragment, string tag)
        {
            _ops.Add((op, containerId, fragment, tag));
            return this;
        }
    }

    /// <summary>Shows its dialog (OnCreateDialog, with the OnCreateView content) when started; dismissing removes the fragment.</summary>
    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener, IDialogInterfaceOnDismissListener
    {
        bool _dismissed;

        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public void Dismiss()
        {
            if (_dismissed)
            {
                return;
            }
            _dismissed = true;
            Dialog?.Dismiss();
            Manager?.BeginTransaction().Remove(this).Commit();
        }

        public void DismissAllowingStateLoss() => Dismiss();

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireActivity());

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public virtual void OnDismiss(IDialogInterface dialog) => Dismiss();

        internal override View PerformCreateView(LayoutInflater inflater, ViewGroup container)
        {
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(Cancelable);
            var view = OnCreateView(inflater, null, null);
            if (view != null)
            {
                Dialog.SetContentView(view);
            }
            Dialog.SetOnCancelListener(this);
            Dialog.SetOnDismissListener(this);
            return view;
        }

        internal override void PerformStart()
        {
            base.PerformStart();
            Dialog?.Show();
        }

        internal override void PerformDestroyView()
        {
            base.PerformDestroyView();
            if (Dialog != null && Dialog.IsShowing)
            {
                _dismissed = true;
                Dialog.Dismiss();
            }
        }
    }

    public abstract class FragmentPagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager _manager;

        protected FragmentPagerAdapter(FragmentManager fm)
        {
            _manager = fm;
        }

        public abstract Fragment GetItem(int position);

        /// <summary>
        /// This stub calls GetItem and adds a new fragment on every call; AndroidX
        /// FragmentPagerAdapter first looks up an existing fragment by the same "android:switcher:"
        /// tag and reattaches it, calling GetItem only when none is found.
        /// </summary>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            _manager.BeginTransaction().Add(container.Id, fragment, "android:switcher:" + container.Id + ":" + position).Commit();
            return fragment;
        }
    }
}

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual Java.Lang.ICharSequence GetPageTitleFormatted(int position) => null;
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
    }

    /// <summary>Instantiates every page when the adapter is set (no paging here).</summary>
    public class ViewPager : ViewGroup
    {
        PagerAdapter _adapter;

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public PagerAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                for (var i = 0; value != null && i < value.Count; i++)
                {
                    value.InstantiateItem(this, i);
                }
            }
        }
    }
}

namespace AndroidX.AppCompat.App
{
    public class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public ActionBar SupportActionBar { get; private set; }

        public void SetSupportActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar) => SupportActionBar = toolbar == null ? null : new ActionBar(toolbar);
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly AndroidX.AppCompat.Widget.Toolbar _toolbar;

        internal ActionBar(AndroidX.AppCompat.Widget.Toolbar toolbar)
        {
            _toolbar = toolbar;
        }

        /// <summary>
        /// In this stub the flag is ignored and no up arrow appears; in AppCompat,
        /// ActionBar.SetDisplayHomeAsUpEnabled shows or hides the home-as-up indicator.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
        }

        public void SetTitle(int resId) => _toolbar.SetTitle(resId);
    }

    public class AppCompatDialog : Dialog
    {
        public AppCompatDialog(Context context) : base(context)
        {
        }
    }

    public class AppCompatDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        public override Dialog OnCreateDialog(Bundle savedInstanceState) => new AppCompatDialog(RequireActivity());
    }

    public class AlertDialog : AppCompatDialog
    {
        protected AlertDialog(Context context) : base(context)
        {
            Controller = new AlertController { Context = context };
        }

        internal AlertController Controller { get; private set; }
        public ListView ListView => Controller.ListView;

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
            public Builder SetMessage(string message) => Set(() => _c.Message = message);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _c.SetButton(-1, text, handler));
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Set(() => _c.SetButton(-2, text, handler));
            public Builder SetCancelable(bool cancelable) => Set(() => _c.Cancelable = cancelable);
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Set(() => { _c.Items = items; _c.SingleChoice = true; _c.CheckedItem = checkedItem; _c.ItemHandler = handler; });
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

    public class ActionBarDrawerToggle : Java.Lang.Object
    {
        /// <summary>
        /// This stub ignores all five arguments, and SyncState below does nothing; AndroidX
        /// ActionBarDrawerToggle links the drawer to the toolbar's navigation icon and keeps that
        /// icon in step with the drawer state.
        /// </summary>
        public ActionBarDrawerToggle(Android.App.Activity activity, AndroidX.DrawerLayout.Widget.DrawerLayout drawerLayout, AndroidX.AppCompat.Widget.Toolbar toolbar, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
        }

        public void SyncState()
        {
        }
    }
}

namespace AndroidX.AppCompat.Widget
{
    [Register("androidx/appcompat/widget/Toolbar")]
    public class Toolbar : ViewGroup
    {
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Title { get; set; }
        public void SetTitle(int resId) => Title = Context.GetString(resId);

        /// <summary>
        /// No code in this stub raises NavigationClick; the AndroidX Toolbar raises it when the
        /// navigation button is tapped.
        /// </summary>
        public event EventHandler<NavigationClickEventArgs> NavigationClick;

        public class NavigationClickEventArgs : EventArgs
        {
        }
    }

    public class PopupMenu : Java.Lang.Object
    {
        public PopupMenu(Context context, View anchor)
        {
        }

        public IMenu Menu { get; } = new Android.Views.Menu();

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        /// <summary>Recorded by the host as an open menu; StandInHost.Pick picks an item.</summary>
        public void Show() => StandInHost.ShowMenu(Menu, item => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item)));

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item)
            {
                Handled = handled;
                Item = item;
            }

            public bool Handled { get; set; }
            public IMenuItem Item { get; }
        }
    }

    public class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class AppCompatEditText : EditText
    {
        public AppCompatEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class AppCompatAutoCompleteTextView : AutoCompleteTextView
    {
        public AppCompatAutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>Creates and binds a view holder for every item, after a data change, through the host's pending queue.</summary>
    public class RecyclerView : ViewGroup
    {
        Adapter _adapter;
        LayoutManager _layout;
        bool _layoutPosted;

        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public virtual void SetAdapter(Adapter adapter)
        {
            if (_adapter != null)
            {
                _adapter.Observers.Remove(this);
            }
            _adapter = adapter;
            adapter?.Observers.Add(this);
            RequestItems();
        }

        /// <summary>
        /// This stub stores the layout manager, but RequestItems below never reads it and adds
        /// every item view directly; AndroidX RecyclerView skips layout entirely when no layout
        /// manager is set.
        /// </summary>
        public virtual void SetLayoutManager(LayoutManager layout) => _layout = layout;
        /// <summary>
        /// This stub returns a new, empty pool on each call; AndroidX returns the same pool every
        /// time, so views put into it can be reused.
        /// </summary>
        public RecycledViewPool GetRecycledViewPool() => new RecycledViewPool();

        /// <summary>
        /// This stub's body is empty, so the list does not move; AndroidX animates a scroll to the
        /// given position.
        /// </summary>
        public void SmoothScrollToPosition(int position)
        {
        }

        public override ViewStates Visibility
        {
            get => base.Visibility;
            set
            {
                base.Visibility = value;
                RequestItems();
            }
        }

        internal void RequestItems()
        {
            if (_layoutPosted)
            {
                return;
            }
            _layoutPosted = true;
            StandInHost.Post(() =>
            {
                _layoutPosted = false;
                RemoveAllViews();
                // As on a device, a list that is not shown is not laid out.
                for (var i = 0; _adapter != null && Visibility == ViewStates.Visible && i < _adapter.ItemCount; i++)
                {
                    // Unlike AndroidX, this stub recycles no holders: every pass creates and binds
                    // a new holder for each item, including items that would be off screen on a
                    // device.
                    var holder = _adapter.OnCreateViewHolder(this, _adapter.GetItemViewType(i));
                    holder.AdapterPosition = i;
                    _adapter.OnBindViewHolder(holder, i);
                    AddView(holder.ItemView);
                }
            }, 0);
        }

        public abstract class Adapter : Java.Lang.Object
        {
            internal readonly List<RecyclerView> Observers = new List<RecyclerView>();

            public abstract int ItemCount { get; }
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public virtual int GetItemViewType(int position) => 0;

            public void NotifyDataSetChanged()
            {
                foreach (var recycler in Observers.ToList())
                {
                    recycler.RequestItems();
                }
            }
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView)
            {
                ItemView = itemView;
            }

            public View ItemView { get; }
            public int AdapterPosition { get; internal set; } = -1;
        }

        public abstract class LayoutManager : Java.Lang.Object
        {
        }

        public class RecycledViewPool : Java.Lang.Object
        {
            public void Clear()
            {
            }
        }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Vertical = 1;

        public LinearLayoutManager(Context context)
        {
        }

        public int Orientation { get; set; } = Vertical;
    }
}

namespace AndroidX.CardView.Widget
{
    public class CardView : FrameLayout
    {
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}

namespace AndroidX.DrawerLayout.Widget
{
    public class DrawerLayout : ViewGroup
    {
        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        /// <summary>
        /// The scrim color is ignored here; SetDrawerListener and CloseDrawers below are empty too.
        /// AndroidX DrawerLayout applies the scrim color, registers the listener, and closes any
        /// open drawer.
        /// </summary>
        public void SetScrimColor(int color)
        {
        }

        public void SetDrawerListener(Java.Lang.Object listener)
        {
        }

        public void CloseDrawers()
        {
        }
    }
}

namespace AndroidX.SwipeRefreshLayout.Widget
{
    public class SwipeRefreshLayout : ViewGroup
    {
        public SwipeRefreshLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Refreshing { get; set; }

        /// <summary>
        /// No code in this stub raises Refresh, and Refreshing only stores the value; AndroidX
        /// SwipeRefreshLayout raises Refresh on a pull-down gesture and shows or hides its spinner
        /// from Refreshing.
        /// </summary>
        public event EventHandler Refresh;
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        /// <summary>The host grants every permission.</summary>
        public static Permission CheckSelfPermission(Context context, string permission) => Permission.Granted;
        public static Drawable GetDrawable(Context context, int id) => context.Resources.GetDrawable(id);
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static class ResourcesCompat
    {
        /// <summary>
        /// In this stub the theme argument is ignored; ResourcesCompat.GetDrawable resolves the
        /// drawable's theme attributes against the given theme.
        /// </summary>
        public static Drawable GetDrawable(Android.Content.Res.Resources res, int id, Android.Content.Res.Resources.Theme theme) => res.GetDrawable(id);
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public static class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static Android.Graphics.Drawables.Drawable Unwrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static void SetTintList(Android.Graphics.Drawables.Drawable drawable, ColorStateList tint) => drawable.TintList = tint;
    }
}

namespace AndroidX.Core.App
{
    public static class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            readonly Notification _notification = new Notification();

            /// <summary>
            /// In this stub the context and channel id are ignored, and of all the setters only
            /// SetContentText is kept; the small icon, auto-cancel flag and style (including
            /// BigText) are dropped, whereas NotificationCompat.Builder applies each of them to the
            /// built notification.
            /// </summary>
            public Builder(Context context, string channelId)
            {
            }

            public Builder SetContentText(string text) => Set(() => _notification.Text = text);
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetAutoCancel(bool autoCancel) => this;
            public Builder SetStyle(Style style) => this;
            public Notification Build() => _notification;

            Builder Set(Action action)
            {
                action();
                return this;
            }
        }

        public abstract class Style : Java.Lang.Object
        {
        }

        public class BigTextStyle : Style
        {
            public BigTextStyle BigText(string text) => this;
        }
    }
}

namespace AndroidX.Core.View
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
