// Stand-in of Android.Widget (Android host not available here): widgets keep text, checks and adapters; list views build their rows; toasts are recorded by the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        Java.Lang.ICharSequence _text = new Java.Lang.String("");
        Drawable[] _compound = new Drawable[4];

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text
        {
            get => _text.ToString();
            set => TextFormatted = new Java.Lang.String(value);
        }

        /// <summary>Setting the text raises TextChanged then AfterTextChanged, as typing would.</summary>
        public Java.Lang.ICharSequence TextFormatted
        {
            get => _text;
            set
            {
                var before = _text.ToString();
                _text = value ?? new Java.Lang.String("");
                var after = _text.ToString();
                // Listeners run only when the text actually changes, unlike Android, whose setText
                // notifies text watchers even when the new text equals the old.
                if (before != after)
                {
                    TextChanged?.Invoke(this, new TextChangedEventArgs(after, 0, before.Length, after.Length));
                    AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(after)));
                }
            }
        }

        public string Hint { get; set; }
        public float TextSize { get; set; } = 14f;
        public Typeface Typeface { get; set; }
        public InputTypes InputType { get; set; }
        public Color CurrentTextColor { get; private set; } = Color.Black;

        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetTextColor(Color color) => CurrentTextColor = color;

        /// <summary>
        /// Padding is ignored in this stub, unlike Android, which stores it and applies it when
        /// laying out the text.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => _compound = new[] { left, top, right, bottom };
        public void SetCompoundDrawablesRelativeWithIntrinsicBounds(Drawable start, Drawable top, Drawable end, Drawable bottom) => _compound = new[] { start, top, end, bottom };
        public Drawable[] GetCompoundDrawablesRelative() => _compound.ToArray();

        public class EditorActionEventArgs : EventArgs
        {
            public ImeAction ActionId { get; }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int SelectionStart { get; private set; }

        /// <summary>
        /// There is no range check here, whereas Android throws IndexOutOfBoundsException for an
        /// index outside the text.
        /// </summary>
        public void SetSelection(int index) => SelectionStart = index;
    }

    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public IListAdapter Adapter { get; set; }
        public bool IsPopupShowing { get; private set; }

        public void ShowDropDown() => IsPopupShowing = true;

        protected virtual void PerformFiltering(Java.Lang.ICharSequence text, int keyCode)
        {
        }

        protected void PerformFiltering(string text, int keyCode) => PerformFiltering(new Java.Lang.String(text), keyCode);
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CompoundButton : Button
    {
        bool _checked;

        public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
                }
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public void Toggle() => Checked = !Checked;

        /// <summary>A tap toggles, then runs the click listener.</summary>
        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public Drawable Drawable { get; private set; }
        public void SetImageDrawable(Drawable drawable) => Drawable = drawable;
        public void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(bm);

        /// <summary>
        /// The color is ignored in this stub, whereas Android tints the drawn image with it.
        /// </summary>
        public void SetColorFilter(Color color)
        {
        }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class ProgressBar : View
    {
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class RatingBar : ProgressBar
    {
        public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public float Rating { get; set; }
    }

    public class DatePicker : FrameLayout
    {
        public DatePicker(Context context) : base(context)
        {
        }

        public int Year { get; private set; }

        /// <summary>Zero-based month, as Android's.</summary>
        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }
        public long MinDate { get; set; }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
        }
    }

    public class TimePicker : FrameLayout
    {
        int _hour;
        int _minute;

        public TimePicker(Context context) : base(context)
        {
        }

        public int Hour
        {
            get => _hour;
            set => SetTime(value, _minute);
        }

        public int Minute
        {
            get => _minute;
            set => SetTime(_hour, value);
        }

        public event EventHandler<TimeChangedEventArgs> TimeChanged;

        void SetTime(int hour, int minute)
        {
            _hour = hour;
            _minute = minute;
            TimeChanged?.Invoke(this, new TimeChangedEventArgs(hour, minute));
        }

        public class TimeChangedEventArgs : EventArgs
        {
            public TimeChangedEventArgs(int hourOfDay, int minute)
            {
                HourOfDay = hourOfDay;
                Minute = minute;
            }

            public int HourOfDay { get; }
            public int Minute { get; }
        }
    }

    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal readonly List<AdapterView> Observers = new List<AdapterView>();

        protected BaseAdapter()
        {
        }

        public abstract int Count { get; }
        /// <summary>
        /// Android's BaseAdapter leaves GetItemId abstract, but this stub returns the position.
        /// </summary>
        public virtual long GetItemId(int position) => position;
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged()
        {
            foreach (var view in Observers.ToList())
            {
                view.RequestItems();
            }
        }
    }

    /// <summary>Rows from a layout (or a framework simple layout) whose text view shows each item's text.</summary>
    public class ArrayAdapter : BaseAdapter
    {
        readonly int _resource;
        readonly int _textViewResourceId;
        internal readonly IList Items;

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects)
        {
            Context = context;
            _resource = resource;
            _textViewResourceId = textViewResourceId;
            Items = objects ?? new List<object>();
        }

        public Context Context { get; }
        public override int Count => Items.Count;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(_resource, parent, false);
            var text = _textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(_textViewResourceId);
            // A row that is not a text view, or that lacks the given id, gets no text here,
            // whereas Android's ArrayAdapter throws IllegalStateException in that case.
            if (text != null)
            {
                text.Text = Items[position]?.ToString();
            }
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, 0, (IList)objects)
        {
        }

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, 0, objects)
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, (IList)objects)
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, T[] objects) : base(context, resource, textViewResourceId, objects)
        {
        }

        public T GetItem(int position) => (T)Items[position];
    }

    public abstract class AdapterView : ViewGroup
    {
        IListAdapter _adapter;

        protected AdapterView(Context context) : base(context)
        {
        }

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual IListAdapter Adapter
        {
            get => _adapter;
            set
            {
                (_adapter as BaseAdapter)?.Observers.Remove(this);
                _adapter = value;
                (value as BaseAdapter)?.Observers.Add(this);
                RequestItems();
            }
        }

        public View EmptyView { get; set; }
        public int SelectedItemPosition { get; private set; } = -1;
        public int Count => _adapter?.Count ?? 0;

        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public virtual void SetSelection(int position)
        {
            SelectedItemPosition = position;
            // Listeners run at once with a null row view, even when the position is unchanged,
            // whereas Android reports a selection later, during layout, and only when it changes.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, position));
        }

        /// <summary>Taps a row, as a finger would.</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        internal virtual void RequestItems()
        {
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    /// <summary>Builds one row per adapter item, after a data change, through the host's pending queue.</summary>
    public abstract class AbsListView : AdapterView
    {
        bool _posted;

        protected AbsListView(Context context) : base(context)
        {
        }

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int CheckedItemPosition { get; private set; } = -1;

        /// <summary>
        /// Choice mode is ignored here, and only one position is kept, whereas Android records a
        /// check only when a single or multiple choice mode is set.
        /// </summary>
        public void SetItemChecked(int position, bool value) => CheckedItemPosition = value ? position : -1;

        internal override void RequestItems()
        {
            if (_posted)
            {
                return;
            }
            _posted = true;
            // Every item gets a row, built without a recycled view, once per burst of changes,
            // because _posted drops repeat requests until the queued rebuild runs; Android instead
            // builds only the rows on screen and reuses those scrolled off.
            StandInHost.Post(() =>
            {
                _posted = false;
                RemoveAllViews();
                for (var i = 0; Adapter != null && i < Adapter.Count; i++)
                {
                    AddView(Adapter.GetView(i, null, this));
                }
            }, 0);
        }
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context)
        {
        }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public int DividerHeight { get; set; }
    }

    public class GridView : AbsListView
    {
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected GridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        // As on a device, a spinner whose adapter has items shows the first one selected.
        internal override void RequestItems()
        {
            if (SelectedItemPosition < 0 && Count > 0)
                SetSelection(0);
        }
    }

    public enum ToastLength
    {
        /// <summary>
        /// Only Long exists here, whereas Android also defines Short, with the value 0.
        /// </summary>
        Long = 1
    }

    /// <summary>Shown toasts are recorded by the host (StandInHost.TakeToasts).</summary>
    public class Toast : Java.Lang.Object
    {
        readonly string _text;

        Toast(string text)
        {
            _text = text;
        }

        /// <summary>
        /// The context and duration are ignored, and Show records the text with the host instead of
        /// displaying it.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => StandInHost.AddToast(_text);
    }
}
