// Stand-in of Android.Views (Android host not available here): views keep their properties and children, the inflater builds them from the app's layout XML.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1 << 30,
        AtMost = 2 << 30
    }

    public enum TextAlignment
    {
        Center = 4,
        ViewStart = 5
    }

    public interface IViewParent : IJavaObject
    {
    }

    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        IOnClickListener _clickListener;
        EventHandler _click;
        ViewStates _visibility;
        int _width;
        int _height;
        float _y;

        public View(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The attributes are ignored. In Android, the View constructor reads android:id,
        /// visibility and similar values from attrs; here the inflater applies a few of them after
        /// construction.
        /// </summary>
        public View(Context context, IAttributeSet attrs) : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context)
        {
        }

        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Context Context { get; }
        public Resources Resources => (Context ?? Application.Context).Resources;
        public virtual int Id { get; set; } = NoId;
        public Java.Lang.Object Tag { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public IViewParent Parent { get; internal set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool IsFocused { get; private set; }
        public float Alpha { get; set; } = 1f;
        public float RotationY { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public virtual Drawable Background { get; set; }
        public bool IsAttachedToWindow { get; private set; }
        public int Width => _width;
        public int Height => _height;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }

        public virtual ViewStates Visibility
        {
            get => _visibility;
            set => _visibility = value;
        }

        public event EventHandler Click
        {
            add
            {
                _click += value;
                _clickListener = null;
            }
            remove => _click -= value;
        }

        public event EventHandler<KeyEventArgs> KeyPress;
        public event EventHandler<ViewAttachedToWindowEventArgs> ViewAttachedToWindow;

        public void SetOnClickListener(IOnClickListener l)
        {
            _clickListener = l;
            _click = null;
        }

        /// <summary>Runs the click listener, as a tap would; false when none is set.</summary>
        public virtual bool PerformClick()
        {
            if (_clickListener != null)
            {
                _clickListener.OnClick(this);
                return true;
            }
            if (_click != null)
            {
                _click(this, EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>Delivers a key to KeyPress handlers, as the host's keyboard would.</summary>
        public bool DispatchKeyEvent(KeyEvent e)
        {
            var args = new KeyEventArgs(true, e.KeyCode, e);
            KeyPress?.Invoke(this, args);
            return KeyPress != null && args.Handled;
        }

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);
        public View FindViewById(int id) => id == NoId ? null : FindViewTraversal(id);
        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        public bool Post(Action action)
        {
            StandInHost.Post(action, 0);
            return true;
        }

        /// <summary>
        /// Focus is set and true is returned even for a view that is not focusable or not shown,
        /// where Android would return false. No other view loses focus.
        /// </summary>
        public bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        public float GetY() => _y;
        public void SetY(float y) => _y = y;
        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);
        public void SetWillNotDraw(bool willNotDraw) { }
        /// <summary>
        /// Nothing is ever redrawn or laid out again here, whereas in Android these calls schedule
        /// a new draw or layout pass.
        /// </summary>
        public void Invalidate() { }
        public void RequestLayout() { }
        public ViewPropertyAnimator Animate() => new ViewPropertyAnimator(this);

        public bool GetLocalVisibleRect(Rect r)
        {
            // The whole view is always reported, with no clipping by parents or the screen.
            // Android returns only the part that is actually visible.
            r.Set(0, 0, _width, _height);
            return IsShown;
        }

        /// <summary>
        /// A view with no parent counts as shown when it is Visible. Android's IsShown is false for
        /// a view that is not attached to a window.
        /// </summary>
        public bool IsShown => Visibility == ViewStates.Visible && (!(Parent is View parent) || parent.IsShown);

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        public void Layout(int l, int t, int r, int b)
        {
            // Only the size is kept, because left and top are not stored. So changed stays false
            // when the view moves without a change in size, whereas Android also treats a move as
            // a change.
            var changed = _width != r - l || _height != b - t;
            _width = r - l;
            _height = b - t;
            OnLayout(changed, l, t, r, b);
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        /// <summary>
        /// The size bits of each spec are taken whatever the mode, so an Unspecified spec of size 0
        /// measures 0. Android's default uses the suggested minimum size for Unspecified.
        /// </summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        public virtual void Draw(Canvas canvas)
        {
            Background?.Draw(canvas);
            // Only the background and OnDraw run. A ViewGroup does not override this, so its
            // children are never drawn, unlike Android, where draw also dispatches to them.
            OnDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>Delivers a touch to the view, as the host's pointer would.</summary>
        public bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);

        protected virtual void OnAttachedToWindow()
        {
        }

        protected virtual void OnDetachedFromWindow()
        {
        }

        protected virtual void OnWindowVisibilityChanged(ViewStates visibility)
        {
        }

        internal virtual void DispatchAttached(bool attached)
        {
            if (IsAttachedToWindow == attached)
            {
                return;
            }
            IsAttachedToWindow = attached;
            if (attached)
            {
                OnAttachedToWindow();
                ViewAttachedToWindow?.Invoke(this, new ViewAttachedToWindowEventArgs(this));
                OnWindowVisibilityChanged(ViewStates.Visible);
            }
            else
            {
                OnWindowVisibilityChanged(ViewStates.Gone);
                OnDetachedFromWindow();
            }
        }

        internal virtual void DispatchWindowVisibility(ViewStates visibility)
        {
            if (IsAttachedToWindow)
            {
                OnWindowVisibilityChanged(visibility);
            }
        }

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public static class MeasureSpec
        {
            const int ModeMask = 3 << 30;

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | (int)mode;
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; }
            public KeyEvent Event { get; }
        }

        public class ViewAttachedToWindowEventArgs : EventArgs
        {
            public ViewAttachedToWindowEventArgs(View attachedView)
            {
                AttachedView = attachedView;
            }

            public View AttachedView { get; }
        }
    }

    public class ViewGroup : View, IViewParent
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int ChildCount => _children.Count;
        public View GetChildAt(int index) => index >= 0 && index < _children.Count ? _children[index] : null;
        public int IndexOfChild(View child) => _children.IndexOf(child);

        public event EventHandler<ChildViewAddedEventArgs> ChildViewAdded;

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new Java.Lang.IllegalStateException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            }
            // Missing layout params always become wrap_content in both directions, whatever the
            // group. In Android each group supplies its own defaults, and FrameLayout's are
            // match_parent.
            child.LayoutParameters ??= new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);
            _children.Insert(index < 0 || index > _children.Count ? _children.Count : index, child);
            child.Parent = this;
            ChildViewAdded?.Invoke(this, new ChildViewAddedEventArgs(child, this));
            if (Width > 0)
            {
                // A group that already has a size lays the new child out at once to fill it.
                // Android would only request a layout pass.
                child.Layout(0, 0, Width, Height);
            }
            if (IsAttachedToWindow)
            {
                child.DispatchAttached(true);
            }
        }

        public virtual void RemoveView(View view)
        {
            if (_children.Remove(view))
            {
                view.Parent = null;
                view.DispatchAttached(false);
            }
        }

        public virtual void RemoveAllViews()
        {
            foreach (var child in _children.ToList())
            {
                RemoveView(child);
            }
        }

        /// <summary>No layout engine here: each child fills its parent.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            foreach (var child in _children.ToList())
            {
                child.Layout(0, 0, r - l, b - t);
            }
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }
            foreach (var child in _children.ToList())
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal override void DispatchAttached(bool attached)
        {
            base.DispatchAttached(attached);
            foreach (var child in _children.ToList())
            {
                child.DispatchAttached(attached);
            }
        }

        internal override void DispatchWindowVisibility(ViewStates visibility)
        {
            base.DispatchWindowVisibility(visibility);
            foreach (var child in _children.ToList())
            {
                child.DispatchWindowVisibility(visibility);
            }
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height)
            {
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }

        public class ChildViewAddedEventArgs : EventArgs
        {
            public ChildViewAddedEventArgs(View child, View parent)
            {
                Child = child;
                Parent = parent;
            }

            public View Child { get; }
            public View Parent { get; }
        }
    }

    public class WindowManagerBadTokenException : Java.Lang.RuntimeException
    {
        public WindowManagerBadTokenException(string message) : base(message)
        {
        }
    }

    public class InflateException : Java.Lang.RuntimeException
    {
        public InflateException(string message, System.Exception inner) : base(message)
        {
            InnerError = inner;
        }

        public System.Exception InnerError { get; }
        public override string Message => base.Message + (InnerError == null ? "" : ": " + InnerError.Message);
    }

    /// <summary>
    /// Builds views from the app's layout XML (see AppResources for how ids and files are found): element
    /// names map to view classes, android:id/text/hint/visibility/enabled/checked are applied, &lt;include&gt;
    /// and &lt;merge&gt; are honoured. A Factory may create views first; CreateView creates one by class name.
    /// </summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly Dictionary<string, Type> _types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        protected internal LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public IFactory Factory { get; set; }

        public static LayoutInflater From(Context context) => (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);

        public virtual LayoutInflater CloneInContext(Context newContext) => new LayoutInflater(newContext) { Factory = Factory };

        public virtual View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public virtual View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var element = AppResources.LoadLayout(resource);
            if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                {
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true", null);
                }
                InflateChildren(element, root);
                return root;
            }
            var view = CreateFromElement(element);
            if (view is ViewGroup group)
            {
                InflateChildren(element, group);
            }
            if (root != null && attachToRoot)
            {
                root.AddView(view);
                return root;
            }
            return view;
        }

        /// <summary>Creates a view of the named class (short names are Android widgets) with (Context, IAttributeSet) or (Context).</summary>
        public View CreateView(string name, string prefix, IAttributeSet attrs)
        {
            var type = ResolveType(prefix + name, attrs is XmlAttributeSet xml && xml.HasChildren);
            var withAttrs = type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
            try
            {
                if (withAttrs != null)
                {
                    return (View)withAttrs.Invoke(new object[] { Context, attrs });
                }
                return (View)Activator.CreateInstance(type, Context);
            }
            catch (TargetInvocationException e)
            {
                throw new InflateException("Error inflating class " + name, e.InnerException);
            }
        }

        View CreateFromElement(XElement element)
        {
            var attrs = new XmlAttributeSet(element);
            var name = element.Name.LocalName;
            if (name == "view")
            {
                name = attrs.GetAttributeValue(null, "class");
            }
            var view = Factory?.OnCreateView(name, Context, attrs) ?? CreateView(name, null, attrs);
            ApplyAttributes(view, attrs);
            return view;
        }

        void InflateChildren(XElement parent, ViewGroup group)
        {
            foreach (var element in parent.Elements())
            {
                var name = element.Name.LocalName;
                // These elements are skipped, so no view gets focus or a keyed tag from them,
                // unlike Android.
                if (name == "requestFocus" || name == "tag")
                {
                    continue;
                }
                if (name == "include")
                {
                    var attrs = new XmlAttributeSet(element);
                    var layoutId = AppResources.ResolveReference(attrs.GetAttributeValue(null, "layout")) ?? 0;
                    var included = AppResources.LoadLayout(layoutId);
                    if (included.Name.LocalName == "merge")
                    {
                        InflateChildren(included, group);
                        continue;
                    }
                    var includedView = CreateFromElement(included);
                    if (includedView is ViewGroup includedGroup)
                    {
                        InflateChildren(included, includedGroup);
                    }
                    ApplyAttributes(includedView, attrs);
                    group.AddView(includedView);
                    continue;
                }
                var view = CreateFromElement(element);
                if (view is ViewGroup childGroup)
                {
                    InflateChildren(element, childGroup);
                }
                group.AddView(view);
            }
        }

        static void ApplyAttributes(View view, XmlAttributeSet attrs)
        {
            var id = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "id");
            if (id != null)
            {
                view.Id = AppResources.ResolveReference(id) ?? View.NoId;
            }
            var visibility = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "visibility");
            if (visibility != null)
            {
                view.Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
            }
            if (attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "enabled") == "false")
            {
                view.Enabled = false;
            }
            var width = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "layout_width");
            var height = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "layout_height");
            if (width != null || height != null)
            {
                // One dimension alone is enough here, and the other falls back to wrap_content.
                // Android requires both layout_width and layout_height.
                view.LayoutParameters = new ViewGroup.MarginLayoutParams(Dimension(width), Dimension(height));
            }
            if (view is TextView textView)
            {
                var text = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "text");
                if (text != null)
                {
                    textView.Text = AppResources.ResolveText(text);
                }
                var hint = attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "hint");
                if (hint != null)
                {
                    textView.Hint = AppResources.ResolveText(hint);
                }
                var drawableStart = AppResources.ResolveReference(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "drawableStart") ?? "");
                if (drawableStart != null)
                {
                    textView.SetCompoundDrawablesRelativeWithIntrinsicBounds(AppResources.GetDrawable(drawableStart.Value), null, null, null);
                }
            }
            if (view is CompoundButton compound && attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "checked") == "true")
            {
                compound.Checked = true;
            }
        }

        static int Dimension(string value)
        {
            switch (value)
            {
                case null:
                case "wrap_content": return ViewGroup.LayoutParams.WrapContent;
                case "match_parent":
                case "fill_parent": return ViewGroup.LayoutParams.MatchParent;
                // Only the leading digits count and the unit is not scaled: "16dp" gives 16,
                // "1.5dp" gives 1, and a value such as a dimen reference or "-1" gives 0. Android
                // converts units by display density and resolves references.
                default: return int.TryParse(new string(value.TakeWhile(char.IsDigit).ToArray()), out var number) ? number : 0;
            }
        }

        /// <summary>
        /// Short name: Android.Widget/Views/Webkit. Dotted name: the loaded type whose full name or [Register]
        /// name matches, ignoring case. Else the Android widget its last part ends with, else a ViewGroup or View.
        /// </summary>
        static Type ResolveType(string name, bool hasChildren)
        {
            lock (_types)
            {
                if (_types.TryGetValue(name, out var cached))
                {
                    return cached;
                }
                var type = FindType(name);
                if (type == null)
                {
                    var simple = name.Substring(name.LastIndexOf('.') + 1);
                    type = typeof(View).Assembly.GetTypes()
                        .Where(t => typeof(View).IsAssignableFrom(t) && t.IsPublic && !t.IsAbstract && (t.Namespace == "Android.Widget" || t.Namespace == "Android.Views") && simple.EndsWith(t.Name, StringComparison.Ordinal))
                        .OrderByDescending(t => t.Name.Length)
                        .FirstOrDefault();
                }
                if (type == null || (hasChildren && !typeof(ViewGroup).IsAssignableFrom(type)))
                {
                    // An unknown class, or a non-group that has children, becomes a FrameLayout or
                    // a plain View instead of failing. Android throws an InflateException here.
                    type = hasChildren || name.EndsWith("Layout", StringComparison.Ordinal) ? typeof(FrameLayout) : typeof(View);
                }
                _types[name] = type;
                return type;
            }
        }

        static Type FindType(string name)
        {
            if (!name.Contains('.'))
            {
                foreach (var ns in new[] { "Android.Widget.", "Android.Views.", "Android.Webkit." })
                {
                    var shortType = typeof(View).Assembly.GetType(ns + name);
                    if (shortType != null)
                    {
                        return shortType;
                    }
                }
                return null;
            }
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    if (!typeof(View).IsAssignableFrom(type))
                    {
                        continue;
                    }
                    if (string.Equals(type.FullName, name, StringComparison.OrdinalIgnoreCase)
                        || type.GetCustomAttributes<RegisterAttribute>(false).Any(r => string.Equals(r.Name.Replace('/', '.'), name, StringComparison.OrdinalIgnoreCase)))
                    {
                        return type;
                    }
                }
            }
            return null;
        }

        public interface IFactory : IJavaObject
        {
            View OnCreateView(string name, Context context, IAttributeSet attrs);
        }
    }

    public class ViewPropertyAnimator : Java.Lang.Object
    {
        readonly View _view;
        float? _alpha;

        internal ViewPropertyAnimator(View view)
        {
            _view = view;
        }

        public ViewPropertyAnimator Alpha(float value)
        {
            _alpha = value;
            return this;
        }

        public ViewPropertyAnimator SetDuration(long duration) => this;

        /// <summary>No frames here: the end values apply at once.</summary>
        public void Start()
        {
            if (_alpha.HasValue)
            {
                _view.Alpha = _alpha.Value;
            }
        }
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }

    public sealed class MotionEvent : Java.Lang.Object
    {
        readonly float _x;
        readonly float _y;

        MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            _x = x;
            _y = y;
        }

        public MotionEventActions Action { get; set; }
        public float GetX() => _x;
        public float GetY() => _y;
        /// <summary>
        /// The times and metaState are ignored, and only the action and position are kept.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y);
    }

    public enum Keycode
    {
        Enter = 66,
        Minus = 69
    }

    [Flags]
    public enum MetaKeyStates
    {
        ShiftOn = 1
    }

    public enum KeyEventActions
    {
        Up = 1
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEvent(long downTime, long eventTime, KeyEventActions action, Keycode code, int repeat, MetaKeyStates metaState) : this(action, code)
        {
            MetaState = metaState;
        }

        public KeyEventActions Action { get; }
        public Keycode KeyCode { get; }
        public MetaKeyStates MetaState { get; }

        /// <summary>The character of a digit key (codes 7-16), a letter key (29-54, upper case with Shift) or the minus key, else 0.</summary>
        public int UnicodeChar => KeyCode >= (Keycode)7 && KeyCode <= (Keycode)16 ? '0' + (int)KeyCode - 7
            : KeyCode >= (Keycode)29 && KeyCode <= (Keycode)54 ? (MetaState.HasFlag(MetaKeyStates.ShiftOn) ? 'A' : 'a') + (int)KeyCode - 29 : KeyCode == Keycode.Minus ? '-' : 0;
    }

    public interface IMenuItem : IJavaObject
    {
        int ItemId { get; }
        string TitleFormatted { get; }
    }

    public interface IMenu : IJavaObject
    {
        int Size();
        IMenuItem GetItem(int index);
        IMenuItem Add(int groupId, int itemId, int order, string title);
    }

    /// <summary>A menu's items, from Add calls or from a menu XML resource.</summary>
    sealed class Menu : Java.Lang.Object, IMenu
    {
        readonly List<Item> _items = new List<Item>();

        public int Size() => _items.Count;
        public IMenuItem GetItem(int index) => _items[index];

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new Item(itemId, title);
            _items.Add(item);
            return item;
        }

        internal static Menu Load(int menuId)
        {
            var menu = new Menu();
            // Every item element at any depth, including items inside nested menus, goes into this
            // one flat list. Android builds a submenu for those.
            foreach (var element in AppResources.LoadXml("menu", menuId).Descendants().Where(e => e.Name.LocalName == "item"))
            {
                var attrs = new XmlAttributeSet(element);
                menu.Add(0, AppResources.ResolveReference(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "id")) ?? 0, 0, AppResources.ResolveText(attrs.GetAttributeValue(XmlAttributeSet.AndroidNs, "title")));
            }
            return menu;
        }

        sealed class Item : Java.Lang.Object, IMenuItem
        {
            public Item(int id, string title)
            {
                ItemId = id;
                TitleFormatted = title;
            }

            public int ItemId { get; }
            public string TitleFormatted { get; }
            public override string ToString() => TitleFormatted;
        }
    }

    public class Surface : Java.Lang.Object
    {
        public Surface()
        {
        }

        public Surface(SurfaceTexture surfaceTexture)
        {
        }

        /// <summary>
        /// This is always true, even for a Surface made with no arguments, which Android reports as
        /// invalid.
        /// </summary>
        public bool IsValid => true;

        /// <summary>The image reader this surface feeds, if any.</summary>
        internal Android.Media.ImageReader Reader { get; set; }
    }

    public interface ISurfaceHolder : IJavaObject
    {
        void AddCallback(ISurfaceHolderCallback callback);
        Surface Surface { get; }
    }

    public interface ISurfaceHolderCallback : IJavaObject
    {
    }

    /// <summary>No display surface here: callbacks are kept and never called.</summary>
    public class SurfaceView : View
    {
        public SurfaceView(Context context) : base(context)
        {
            Holder = new SurfaceHolder();
        }

        public ISurfaceHolder Holder { get; }

        sealed class SurfaceHolder : Java.Lang.Object, ISurfaceHolder
        {
            public void AddCallback(ISurfaceHolderCallback callback)
            {
            }

            /// <summary>No surface is ever made here.</summary>
            public Surface Surface => null;
        }
    }

    /// <summary>Its surface texture becomes available when it is attached to a window, and goes when it is detached.</summary>
    public class TextureView : View
    {
        public TextureView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SurfaceTexture SurfaceTexture { get; private set; }
        public bool IsAvailable => SurfaceTexture != null;
        public ISurfaceTextureListener SurfaceTextureListener { get; set; }

        internal override void DispatchAttached(bool attached)
        {
            base.DispatchAttached(attached);
            if (attached && SurfaceTexture == null)
            {
                SurfaceTexture = new SurfaceTexture();
                // Width and Height are whatever Layout last set, so a view attached before any
                // layout reports 0 by 0. Android creates the texture only when the view is first
                // drawn.
                SurfaceTextureListener?.OnSurfaceTextureAvailable(SurfaceTexture, Width, Height);
            }
            else if (!attached && SurfaceTexture != null)
            {
                SurfaceTextureListener?.OnSurfaceTextureDestroyed(SurfaceTexture);
                // The listener's return value is ignored and the texture is always dropped. In
                // Android, returning false keeps the texture from being released.
                SurfaceTexture = null;
            }
        }

        public interface ISurfaceTextureListener : IJavaObject
        {
            void OnSurfaceTextureAvailable(SurfaceTexture surface, int width, int height);
            bool OnSurfaceTextureDestroyed(SurfaceTexture surface);
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ImeAction
    {
        Go = 2,
        Send = 4,
        Next = 5,
        Done = 6
    }
}

namespace Android.Views.Animations
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
