/*
 * A text field that picks one value from a list through a SelectorDialogFragment: tapping the
 * arrow at its end edge shows the dialog, and the string the dialog reports back is mapped to the
 * matching object in ItemsSource. The dialog only deals in strings, so ItemsSource and
 * SelectedItem are passed to it as ToString() values whenever they change. Setting SelectedItem
 * updates the text and the dialog and raises SelectedItemChanged. Replacing ItemsSource clears a
 * selection that the new list no longer contains. Errors during touch handling are reported to
 * Firebase Analytics.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using Firebase.Analytics;
using static Quadetro.Phone.Droid.Controls.MvxSelector;

namespace Quadetro.Phone.Droid.Controls
{
    [Android.Runtime.Register("quadetro.phone.droid.controls.MvxEditTextSelector")]
    public class MvxEditTextSelector : AppCompatEditText, Android.Views.View.IOnClickListener
    {
        readonly Context _context;
        /// <summary>
        /// Created once per view and reused for every tap; it holds the string list and the
        /// highlighted entry.
        /// </summary>
        readonly SelectorDialogFragment _dialog;
        readonly string _selectorName;
        int actionX;
        int actionY;
        private Drawable _drawable;
        private IOnClickListener _clickListener;
        public MvxEditTextSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _clickListener = this;
            _context = context;
            _dialog = new SelectorDialogFragment();
            // Places the cursor after any existing text.
            SetSelection(Text.Length);
            _dialog.ItemSelected += (object sender, string s) =>
            {
                // Items are matched by their string form, so when two items print the same text
                // the first one wins. Example: items A, B, C where C also prints "A"; choosing "A"
                // finds index 0 and selects A.
                List<object> items = ItemsSource.ToList();
                List<string> str = items.Select(i => i.ToString()).ToList();
                SelectedItem = items[str.IndexOf(s)];

            };

            this.Click += MvxEditTextSelector_Click;
            _dialog.SelectorName = _selectorName;
            SelectedItemUpdated();

            this._drawable = ContextCompat.GetDrawable(this._context, Resource.Drawable.ic_arrow_down2);
            // The relative variant puts the arrow at the end edge (the right side in left-to-right
            // layouts) and sizes its Bounds for the hit test below.
            this.SetCompoundDrawablesRelativeWithIntrinsicBounds(null, null, DrawableCompat.Unwrap(this._drawable), null);

        }
        public override bool OnTouchEvent(MotionEvent e)
        {
            Rect drawableBounds = null;
            try
            {
                if (e.Action == MotionEventActions.Down)
                {
                    actionX = (int)e.GetX();
                    actionY = (int)e.GetY();
                    drawableBounds = this._drawable.Bounds;

                    int xTouchTolerance = 13;
                    // Same right-edge mirroring as the comment selector, but y is used unshifted.
                    // Example: Width 600 and x 580 give ducX 7.
                    int ducX = actionX + xTouchTolerance;
                    int ducY = actionY;
                    ducX = this.Width - ducX;
                    if (ducX <= 0) { ducX += xTouchTolerance; }
                    if (ducY <= 0) { ducY = actionY; }
                    if (drawableBounds.Contains(ducX, ducY))
                    {
                        if (_clickListener != null)
                        {
                            // The cast requires the view's context to be an AppCompatActivity; any
                            // other context throws here and ends up in the catch block.
                            AppCompatActivity appCompatActivity = (AppCompatActivity)_context;
                            // IsAdded prevents showing the same fragment a second time while it is
                            // still attached.
                            if (!_dialog.IsAdded)
                            {
                                // Show DialogFragment
                                _dialog.Show(appCompatActivity.SupportFragmentManager, "DialogFragment");

                            }
                            // The tap is cancelled and the base handler skipped, so the field does
                            // not handle this tap itself.
                            e.Action = MotionEventActions.Cancel;
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged as a TouchEvent analytics event; the touch then still goes to the base
                // handler.
                Bundle bu = new Bundle();
                bu.PutString("Message", ex.Message);
                bu.PutString("InnerException", ex.InnerException?.ToString());
                bu.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent("TouchEvent", bu);
            }
            return base.OnTouchEvent(e);
        }
        private void MvxEditTextSelector_Click(object sender, EventArgs e)
        {
        }

        private IEnumerable<object> _itemsSource;
        public IEnumerable<object> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                ItemsSourceUpdated();
            }
        }
        private object _selectedItem;
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                _selectedItem = value;
                SelectedItemUpdated();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void SelectedItemUpdated()
        {
            Text = SelectedItem?.ToString();
            // Keeps the dialog's highlighted entry in step with the text.
            _dialog.SelectedItem = SelectedItem?.ToString();
        }
        void ItemsSourceUpdated()
        {
            // A null source leaves the dialog's previous list unchanged.
            if (ItemsSource == null)
            {
                return;
            }
            _dialog.ItemsList = ItemsSource.Select(i => i.ToString()).ToList();

            // Contains uses the items' equality; if the old selection is missing, setting it to
            // null clears the text and raises SelectedItemChanged, while a list that still holds
            // it keeps the selection.
            if (!ItemsSource.Contains(SelectedItem))
            {
                SelectedItem = null;
            }
        }
        public event EventHandler SelectedItemChanged;

        public void OnClick(View v)
        {
           
        }
    }
}
