/*
 * An autocomplete text field for picking a comment, with a down-arrow drawn at its right edge that
 * opens the full suggestion list when tapped, while typing filters suggestions through the base
 * class. Setting ItemsSource turns each Comment into its string form and builds a string adapter
 * from those strings. Setting SelectedItem writes its string form into the text and raises
 * SelectedItemChanged. OnTouchEvent hit-tests the arrow by measuring the touch from the right
 * edge, and any exception it hits is reported to Firebase Analytics instead of propagating.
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
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using Quadetro.Phone.Model.Settings;
using Firebase.Analytics;

namespace Quadetro.Phone.Droid.Controls
{
    [Android.Runtime.Register("quadetro.phone.droid.controls.MvxCommentSelector")]
    public class MvxCommentSelector : AppCompatAutoCompleteTextView, Android.Views.View.IOnClickListener
    {
        readonly Context _context;
        readonly string _selectorName;
        int actionX;
        int actionY;
        /// <summary>
        /// Arrow icon shown at the right; its Bounds are the intrinsic rectangle starting at 0,0
        /// that OnTouchEvent tests touches against.
        /// </summary>
        private Drawable _drawable;

        /// <summary>
        /// String forms of ItemsSource, rebuilt by the ItemsSource setter and handed to the
        /// adapter.
        /// </summary>
        private List<string> _allComments;

        private IOnClickListener _clickListener;
        public MvxCommentSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _clickListener = this;
            _context = context;
            // SelectedItem is still null at this point, so this clears the text.
            SelectedItemUpdated();

            this._drawable = ContextCompat.GetDrawable(this._context, Resource.Drawable.ic_arrow_down2);
            // Goes in the right-hand slot; the intrinsic-bounds call also sets the drawable's
            // Bounds to its natural size, which the touch test depends on.
            this.SetCompoundDrawablesWithIntrinsicBounds(null, null, DrawableCompat.Unwrap(this._drawable), null);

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
                    // The touch is mirrored into a distance from the right edge, shifted by 13
                    // pixels, so it can be compared with the arrow's 0-based bounds. Example:
                    // Width 600 and x 580 give 600 - 593 = 7, inside a 48-wide arrow; x 590 gives
                    // -3, which the next check lifts to 10.
                    int ducX = actionX + xTouchTolerance;
                    int ducY = actionY - xTouchTolerance;
                    ducX = this.Width - ducX;
                    if (ducX <= 0) { ducX += xTouchTolerance; }
                    // ducY is shifted up by the same tolerance; near the top edge it falls back to
                    // the raw y.
                    if (ducY <= 0) { ducY = actionY; }
                    if (drawableBounds.Contains(ducX,ducY))
                    {
                        if (_clickListener != null)
                        {
                            if (ItemsSource != null && ItemsSource.Count() > 0)
                            {
                                // With text present the adapter would list only matching entries,
                                // so filtering on an empty string restores the full list before it
                                // is shown.
                                if (!string.IsNullOrEmpty(Text))
                                {
                                    PerformFiltering("", 0);
                                }
                                ShowDropDown();
                                e.Action = MotionEventActions.Cancel;
                            }
                            // Returning false without calling the base handler keeps the text
                            // field from processing this tap, even when there is no list to show.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The failure is logged as a commentTouch analytics event with message, inner
                // exception and stack trace, and the base handler still runs afterwards.
                Bundle bu = new Bundle();
                bu.PutString("Message", ex.Message);
                bu.PutString("InnerException", ex.InnerException?.ToString());
                bu.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent("commentTouch", bu);
            }

            return base.OnTouchEvent(e);
        }
        private IEnumerable<Comment> _itemsSource;
        public IEnumerable<Comment> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                _itemsSource = value;
                // A null source gives a null list; the adapter rebuild below then returns early,
                // so the previous adapter stays.
                _allComments = ItemsSource?.Select(comment => comment.ToString()).ToList();
                AutoCompleSourceUpdated();
            }
        }

        void AutoCompleSourceUpdated()
        {
            // Count() enumerates the source; an empty source also leaves the existing adapter in
            // place.
            if (ItemsSource == null || ItemsSource.Count() < 1)
            {
                return;
            }
            // Each suggestion row uses the platform's spinner drop-down item layout.
            ArrayAdapter adapter = new ArrayAdapter<string>(_context, Android.Resource.Layout.SimpleSpinnerDropDownItem, _allComments);
            this.Adapter = adapter;
            adapter.NotifyDataSetChanged();
        }

        private object _selectedItem;
        public object SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // The event fires on every assignment, even when the value is unchanged.
                _selectedItem = value;
                SelectedItemUpdated();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void SelectedItemUpdated()
        {
            Text = SelectedItem?.ToString();
        }
        public event EventHandler SelectedItemChanged;



        public void OnClick(View v)
        {

        }
    }
}
