/*
 * A text view that opens a single-choice dialog listing ItemsSource and shows the chosen item's
 * text. The dialog works with strings only, each item's ToString. When the Select button is
 * pressed, the control maps that string back to the first source item with matching text, sets
 * SelectedItem and raises SelectedItemChanged. The Added flag and the dialog's IsAdded together
 * block a second dialog from a quick double tap. Any exception while showing the dialog is logged
 * as a Firebase Analytics event instead of being rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text.Format;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Firebase.Analytics;

namespace Quadetro.Phone.Droid.Controls
{
    /// <summary>
    /// Exposes the class to Java under this name, so layout XML can declare it.
    /// </summary>
    [Register("quadetro.phone.droid.controls.MvxSelector")]
    public class MvxSelector : AppCompatTextView
    {
        /// <summary>
        /// Show commits asynchronously and IsAdded lags behind it, so this flag blocks a second
        /// Show from a quick double tap. It is cleared when the dialog reports a selection or is dismissed.
        /// </summary>
        private bool Added;
        private readonly Context _context;
        /// <summary>
        /// A single dialog fragment is reused on every tap; its string list and selection are
        /// refreshed through ItemsSourceUpdated and SelectedItemUpdated.
        /// </summary>
        private readonly SelectorDialogFragment _dialog;
        private readonly string _selectorName;
        public event EventHandler SelectedItemChanged;

        public MvxSelector(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _context = context;
            _dialog = new SelectorDialogFragment();
            _dialog.Dismissed += (sender, args) => Added = false;
            // The index of the chosen string is found in the ToString list. With duplicate texts
            // the first item wins: for items A, B, A, choosing "A" picks index 0. If no item
            // matches, SelectedItem is left as it was.
            _dialog.ItemSelected += (sender, s) =>
            {
                Added = false;
                if (ItemsSource != null && ItemsSource.Count() > 0)
                {
                    var list = ItemsSource.ToList();
                    var index = list.Select(i => i.ToString()).ToList().IndexOf(s);
                    if (index != -1)
                    {
                        SelectedItem = list[index];
                    }
                }
            };
            TextAlignment = TextAlignment.ViewStart;

            this.Click += MvxSelector_Click;
            var a = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.MvxSelector, 0, 0);

            try
            {
                _selectorName = a.GetString(Resource.Styleable.MvxSelector_selectorName);
            }
            catch (Exception)
            {
                // Use default value
                _selectorName = _context.GetString(Resource.String.selector_title);
            }


            _dialog.SelectorName = _selectorName;
            // Pushes the initial null selection to Text and the dialog, so the dialog starts out
            // defaulting to the first item.
            SelectedItemUpdated();
        }

        private void MvxSelector_Click(object sender, EventArgs e)
        {
            try
            {
            // Assumes the view's context is itself an AppCompatActivity. If the cast or Show
            // throws, the catch below logs it.
            var activity = (AppCompatActivity)_context;
            if (!_dialog.IsAdded && !Added)
            {
                Added = true;
                _dialog.Show(activity.SupportFragmentManager, "DialogFragment");
            }
            }
            catch (Exception ex)
            {
                // Logs the message, inner exception and stack trace under the event "DialogAdded".
                // The tap is then simply dropped.
                Bundle param = new Bundle();
                param.PutString("Message", ex.Message);
                param.PutString("InnerException", ex.InnerException?.ToString());
                param.PutString("Stacktrace", ex.StackTrace);
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(global::Android.App.Application.Context);
                firebaseAnalytics.LogEvent("DialogAdded", param);
            }
        }

        private System.Collections.Generic.IEnumerable<object> _itemsSource;
        public System.Collections.Generic.IEnumerable<object> ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;

                ItemsSourceUpdated();
            }
        }

        private object _selectedItem;
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                SelectedItemUpdated();
                // Raised on every set, including null from ItemsSourceUpdated and reassigning the
                // same value.
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        private void ItemsSourceUpdated()
        {
            if (ItemsSource == null) return; 

            _dialog.ItemsList = ItemsSource.Select(i => i.ToString()).ToList();

            // Uses default equality. When the current selection is missing from the new source, it
            // is cleared, which also updates Text and raises SelectedItemChanged.
            if (!ItemsSource.Contains(SelectedItem))
                SelectedItem = null;
        }
        private void SelectedItemUpdated()
        {
            Text = SelectedItem?.ToString();
            _dialog.SelectedItem = SelectedItem?.ToString();
        }

        public sealed class SelectorDialogFragment : AppCompatDialogFragment
        {
            public string SelectedItem { get; set; }
            public IList<string> ItemsList { get; set; }
            public string SelectorName { get; set; }
            public EventHandler<string> ItemSelected;
            public EventHandler Dismissed;

            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                Dismissed?.Invoke(this, EventArgs.Empty);
            }

            public override global::Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                // Defaults to the first item. If the list is empty or null, no choice list is
                // added. A selection that is not in the list gives IndexOf -1, so no row starts
                // checked.
                if (SelectedItem == null)
                    SelectedItem = ItemsList?.FirstOrDefault();

                if (Activity != null)
                {
                    var builder = new global::Android.App.AlertDialog.Builder(Activity);

                    if (SelectedItem != null)
                        builder.SetSingleChoiceItems(
                            new ArrayAdapter<string>(Activity, Resource.Layout.item_dropdown_spinner,
                                Resource.Id.dropdownText, ItemsList), ItemsList.IndexOf(SelectedItem), Handler);

                    builder.SetPositiveButton(GetString(Resource.String.Select), HandleOkButton);
                    builder.SetNegativeButton(GetString(Resource.String.Cancel), HandleCancelButton);
                    builder.SetTitle(SelectorName);
                    return builder.Create();
                }

                // Returns no dialog when the fragment is not attached to an activity.
                return null;
            }

            /// <summary>
            /// Tapping a row only records the string; the control hears nothing until Select is
            /// pressed.
            /// </summary>
            private void Handler(object sender, DialogClickEventArgs args)
            {
                if (args.Which < ItemsList.Count)
                {
                    SelectedItem = ItemsList[args.Which];
                }
            }

            private void HandleCancelButton(object sender, DialogClickEventArgs e)
            {
                Dialog.Cancel();
            }

            /// <summary>
            /// Cancel also dismisses the dialog, which runs OnDismiss and clears the control's
            /// Added flag through Dismissed.
            /// </summary>
            private void HandleOkButton(object sender, DialogClickEventArgs e)
            {
                ItemSelected?.Invoke(this, SelectedItem);
                Dialog.Cancel();
            }
        }
    }
}
