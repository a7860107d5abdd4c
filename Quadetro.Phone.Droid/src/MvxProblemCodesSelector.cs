/*
 * A text view that shows the chosen problem code and, when clicked, opens a single-choice dialog
 * listing all codes with icons. Setting ItemsSource copies the list into the dialog and clears the
 * selection if it is no longer present. Setting SelectedItem refreshes the text, syncs the dialog
 * and raises SelectedItemChanged. The dialog keeps its own tentative choice while open and reports
 * it through ItemSelected only when OK is pressed. A guard flag, reset on selection or dismissal,
 * stops the dialog being shown twice, and a nested adapter draws each row with a description and
 * an icon picked from the code's icon value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using Quadetro.Phone.Droid;
using Quadetro.Phone.Model.Settings;
using Firebase.Analytics;
using Java.Lang;

namespace Quadetro.Phone.Droid
{
    [Register("quadetro.phone.droid.controls.MvxProblemCodesSelector")]
    public class MvxProblemCodesSelector : AppCompatTextView
    {
        private readonly Context _context;
        private readonly SelectorDialogFragment _dialog;
        private readonly string _selectorName;
        private IEnumerable<ProblemCode> _itemsSource;
        private ProblemCode _selectedItem;
        /// <summary>
        /// Set when Show is requested and cleared on selection or dismissal; it covers the moment
        /// after Show while IsAdded can still be false, since Show commits its fragment transaction
        /// asynchronously.
        /// </summary>
        private bool Added;

        public MvxProblemCodesSelector(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            _context = context;
            _dialog = new SelectorDialogFragment();
            _dialog.ItemSelected += (sender, s) =>
            {
                Added = false;
                // The dialog's chosen item is located by position and the element at that position
                // in ItemsSource is taken; itemCopies holds the same elements in the same order,
                // so the result is the source element equal to s. Assigning SelectedItem then
                // updates the text and raises SelectedItemChanged.
                var items = ItemsSource.ToList();
                var itemCopies = items.Select(i => i).ToList();
                SelectedItem = items[itemCopies.IndexOf(s)];
            };
            _dialog.Dismissed += (sender, e) => Added = false;

            TextAlignment = TextAlignment.ViewStart;
            Click += MvxSelector_Click;
            // Index 0 of the MvxSelectorWithIcons attributes is read as the dialog title; the
            // "Item" fallback applies only if reading throws.
            var typedArray = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.MvxSelectorWithIcons, 0, 0);
            try
            {
                _selectorName = typedArray.GetString(0);
            }
            catch (System.Exception )
            {
                _selectorName = "Item";
            }

            _dialog.SelectorName = _selectorName;

            // Runs once at construction so the text starts empty and the dialog's selection starts
            // as null.
            SelectedItemUpdated();
        }

        private void MvxSelector_Click(object sender, EventArgs e)
        {
            try
            {
                // Assumes the hosting context is an AppCompatActivity, because its
                // SupportFragmentManager is needed to show the dialog.
                var context = (AppCompatActivity)_context;
                if (!_dialog.IsAdded && !Added)
                {
                    Added = true;
                    _dialog.Show(context.SupportFragmentManager, @"DialogFragment");
                }
            }
            catch (Java.Lang.Exception ex)
            {
                // A Java exception while showing is not rethrown; its message, inner exception and
                // stack trace are logged as a Firebase Analytics event under the name given here.
                var bundle = new Bundle();
                bundle.PutString("Message", ex.Message);
                bundle.PutString("InnerException", ex.InnerException?.ToString());
                bundle.PutString("Stacktrace", ex.StackTrace);
                var firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                firebaseAnalytics.LogEvent(@"UpdateDeliveryModelSet", bundle);
            }
        }

        /// <summary>
        ///     Opened dialog fragment with data.
        ///     Note: Will be updated when new items source will come.
        ///     Note: Will be set to null when this update doesn't contain SelectedItem
        /// </summary>
        public IEnumerable<ProblemCode> ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                // The value is stored before reconciling, so ItemsSourceUpdated reads the new
                // source.
                _itemsSource = value;
                ItemsSourceUpdated();
            }
        }

        /// <summary>
        /// Stores selected item
        /// </summary>
        public ProblemCode SelectedItem
        {
            get { return _selectedItem; }
            set
            {
                // Text and dialog are updated before handlers run, so SelectedItemChanged
                // listeners see the new state; the event fires on every assignment, even of the
                // same value.
                _selectedItem = value;
                SelectedItemUpdated();
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        ///     Raised when property will be updated
        /// </summary>
        public event EventHandler SelectedItemChanged;

        /// <summary>
        ///     Ensures that selected item source includes selected item
        /// </summary>
        private void ItemsSourceUpdated()
        {
            // A null source leaves the dialog's list and the current selection untouched.
            if (ItemsSource == null) return;

            // The dialog gets its own list snapshot, so later changes to the source enumerable are
            // not seen until ItemsSource is assigned again.
            _dialog.ItemsList = ItemsSource.Select(i => i).ToList();
            // Uses default equality; with source [A, B] and selection C, the selection becomes
            // null and SelectedItemChanged fires.
            if (!ItemsSource.Contains(SelectedItem))
            {
                SelectedItem = null;
            }
        }

        /// <summary>
        ///     Refreshes text
        /// </summary>
        private void SelectedItemUpdated()
        {
            // Shows the code's ToString; a null selection leaves the view blank.
            Text = SelectedItem?.ToString();
            _dialog.SelectedItem = SelectedItem;
        }

        /// <summary>
        ///     DialogFragment class, opened by clicking the MvxSelector control.
        /// </summary>
        public sealed class SelectorDialogFragment : AppCompatDialogFragment
        {
            /// <summary>
            ///     Raised when DialogFragment item was selected
            /// </summary>
            public EventHandler<ProblemCode> ItemSelected;

            /// <summary>
            ///     Raised when the dialog is closed
            /// </summary>
            public EventHandler Dismissed;

            /// <summary>
            ///     Stores selected item
            /// </summary>

            public ProblemCode SelectedItem { get; set; }
            /// <summary>
            /// Must be non-empty before the dialog is created, because OnCreateDialog calls First
            /// on it when no item is selected.
            /// </summary>
            public IList<ProblemCode> ItemsList { get; set; }

            /// <summary>
            ///     Name of selector type
            /// </summary>
            public string SelectorName { get; set; }

            public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                // Preselects the first item in the dialog only; the selector's own SelectedItem is
                // unchanged until OK is pressed.
                if (SelectedItem == null)
                {
                    SelectedItem = ItemsList.First();
                }

                // Without an attached activity no dialog is built and null is returned.
                if (Activity != null)
                {
                    var allModelsAdapter = new IconsArrayAdapter(Activity, Resource.Layout.spinner_icon_item,
                        Resource.Id.txt_name, ItemsList.ToArray());

                    var builder = new AlertDialog.Builder(Activity);
                    // The checked row is the selected item's position; each tap runs Handler,
                    // which only updates the tentative choice.
                    builder.SetSingleChoiceItems(allModelsAdapter, ItemsList.IndexOf(SelectedItem), Handler);
                    builder.SetPositiveButton(GetString(Resource.String.Ok), HandleOkButton);
                    builder.SetNegativeButton(GetString(Resource.String.Cancel), HandleCancelButton);
                    builder.SetTitle(SelectorName);
                    return builder.Create();
                }

                return null;
            }

            public override void OnDismiss(IDialogInterface dialog)
            {
                // Dismissed is raised after the base handling so the selector's guard flag resets
                // whenever the dialog closes.
                base.OnDismiss(dialog);
                Dismissed?.Invoke(this, EventArgs.Empty);
            }

            private void Handler(object sender, DialogClickEventArgs args)
            {
                // Which is the row position, matching ItemsList because the adapter was built from
                // the same list in the same order.
                SelectedItem = ItemsList[args.Which];
            }

            private void HandleCancelButton(object sender, DialogClickEventArgs e)
            {
                // Closes without raising ItemSelected; the dismissal that follows still raises
                // Dismissed.
                Dialog.Cancel();
            }

            private void HandleOkButton(object sender, DialogClickEventArgs e)
            {
                // Reports the tentative choice, which is the first item if the user opened the
                // dialog with no selection and pressed OK without tapping.
                ItemSelected?.Invoke(this, SelectedItem);
                Dialog.Cancel();
            }
        }
        /// <summary>
        /// Adapter that gives each dialog row the code's description and an icon.
        /// </summary>
        public class IconsArrayAdapter : ArrayAdapter<ProblemCode>
        {
           
            private ViewHolder _holder;
           
            private Drawable _icon;
            public IconsArrayAdapter(Context context, int itemResource, int textViewResource, ProblemCode[] items) : base(context, itemResource, textViewResource, items)
            {
                
            }

           
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var inflater = (LayoutInflater)Context.GetSystemService("layout_inflater");
                if (convertView == null)
                {
                    // A new row is inflated only when there is no view to reuse; its views are
                    // cached in a holder stored in Tag so reused rows skip FindViewById.
                    convertView = inflater.Inflate(Resource.Layout.spinner_icon_item, null);
                    _holder = new ViewHolder();
                    _holder.Title = convertView.FindViewById<TextView>(Resource.Id.txt_name);
                    _holder.Icon = convertView.FindViewById<ImageView>(Resource.Id.img_icon);
                    convertView.Tag = _holder;
                }
                else
                {
                    _holder = (ViewHolder)convertView.Tag;
                }

                // The icon is resolved on every call from the item's Icon value; _holder and _icon
                // only keep the values of the last row drawn.
                _icon = Context.Resources.GetDrawable(GetIconResource(GetItem(position).Icon));

                _holder.Title.Text = GetItem(position).Description;
                _holder.Icon.SetImageDrawable(_icon);

                return convertView;
            }

            /// <summary>
            /// Maps icon values to drawables; several values share one drawable, for example
            /// F_PICKUP_RETURN uses the reject icon and F_SECURITY_CHECK the damage icon, and any
            /// unlisted value falls back to f_other.
            /// </summary>
            private int GetIconResource(ProblemCodeIcons problemCodeIcon)
            {
                switch (problemCodeIcon)
                {
                    case ProblemCodeIcons.F_DELETE:
                        return Resource.Drawable.f_Delete;
                    case ProblemCodeIcons.F_ADDRESS_NOT_FOUND:
                        return Resource.Drawable.f_AddressNotFound;
                    case ProblemCodeIcons.F_CALL:
                        return Resource.Drawable.f_Call;
                    case ProblemCodeIcons.F_RETURN:
                        return Resource.Drawable.f_Return;
                    case ProblemCodeIcons.F_REJECT:
                        return Resource.Drawable.f_Reject;
                    case ProblemCodeIcons.F_PICKUP_RETURN:
                        return Resource.Drawable.f_Reject;
                    case ProblemCodeIcons.F_WITHHELD:
                        return Resource.Drawable.f_Withheld;
                    case ProblemCodeIcons.F_OPEN_PROTECTED:
                        return Resource.Drawable.f_OpenForProtection;
                    case ProblemCodeIcons.F_DAMAGE_OR_MISSING:
                        return Resource.Drawable.f_DamageorMissingItems;
                    case ProblemCodeIcons.V_OUTSIDE_CHECKED_IN:
                        return Resource.Drawable.f_OutsideCheckedIn;
                    case ProblemCodeIcons.F_DEFAILT:
                        return Resource.Drawable.f_AddressNotFound;
                    case ProblemCodeIcons.F_NOT_INSIDE_COMPOUND:
                        return Resource.Drawable.f_not_inside_compound;
                    case ProblemCodeIcons.F_SECURITY_CHECK:
                        return Resource.Drawable.f_DamageorMissingItems;
                    case ProblemCodeIcons.F_PIN_NOT_FOUND_IN_APP:
                        return Resource.Drawable.f_OutsideCheckedIn;
                    case ProblemCodeIcons.F_OTHER:
                        return Resource.Drawable.f_other;
                    default:
                        return Resource.Drawable.f_other;
                }
            }

            /// <summary>
            /// Derives from Java.Lang.Object so an instance can be stored in View.Tag, which holds
            /// a Java object.
            /// </summary>
            public class ViewHolder : Java.Lang.Object
            {
                public TextView Title { get; set; }
                public ImageView Icon { get; set; }
            }
        }
    }
}
