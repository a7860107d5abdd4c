/*
 * A text view that opens a full-screen list page when tapped and shows the chosen item's text. On
 * a tap it slides a nested list fragment into the activity's fullScreenSelectorFrameLayout and
 * pushes it onto the back stack under a fixed name. The fragment raises events for a picked item,
 * a toolbar back tap and search text, and the outer view relays them. On a pick it sets
 * SelectedItem and pops the back stack. A static AnyOpen flag, shared by every instance, lets only
 * one selector open at a time, and it is cleared shortly after the back stack stops showing this
 * selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Format;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.Model.Settings;
using Object = Java.Lang.Object;

namespace Quadetro.Phone.Droid.Controls
{
    /// <summary>
    /// Exposes the class to Java under this name, so layout XML can declare the control and reach
    /// this two-argument constructor.
    /// </summary>
    [Register("quadetro.phone.droid.controls.MvxFullScreenSelector")]
    public class MvxFullScreenSelector :AppCompatTextView
    {
        /// <summary>
        /// Found on each tap by walking the context chain; it stays null until the first tap, so
        /// the fragment's BackPressed and ItemSelected handlers depend on a tap having shown the
        /// fragment.
        /// </summary>
        private AppCompatActivity _activity;
        /// <summary>
        /// The back stack entry name; the back stack handler compares the top entry's name with it
        /// to tell whether this selector is still showing.
        /// </summary>
        private const string BackStackItemName = "quadetro.phone.droid.controls.MvxFullScreenSelector";
        private readonly Context _context;
        /// <summary>
        /// One fragment is created per control and reused on every opening, so its items, title and
        /// search flag carry over between openings.
        /// </summary>
        private readonly MvxFullScreenSelectorFragment _selectorFragment;

        /// <summary>
        /// Static, so a selector that is open or still closing blocks taps on every other selector
        /// instance too.
        /// </summary>
        public static bool AnyOpen { get; private set; }
        public event EventHandler SelectedItemChanged;
        /// <summary>
        /// Only relays the fragment's search box text, including the empty string sent on each
        /// resume; the control filters nothing itself.
        /// </summary>
        public event EventHandler<string> SearchTextChanged;

        public MvxFullScreenSelector(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _context = context;
            _selectorFragment = new MvxFullScreenSelectorFragment();
            TextAlignment = TextAlignment.ViewStart; 

            // Popping removes the fragment, and the BackStackChanged handler then clears AnyOpen.
            _selectorFragment.BackPressed += (sender, obj) =>
            {
                _activity.SupportFragmentManager.PopBackStack();
            };

            // SelectedItem is set before SelectedItemChanged fires, so handlers read the new value
            // and Text is already updated; the pop comes last.
            _selectorFragment.ItemSelected += (sender, selectedObject) =>
            {
                SelectedItem = selectedObject;
                SelectedItemChanged?.Invoke(this, EventArgs.Empty);
                _activity.SupportFragmentManager.PopBackStack();
            };

            _selectorFragment.SearchTextChanged += (sender, text) =>
            {
                SearchTextChanged?.Invoke(sender, text);
            };

            // Reads the title and search flag from the XML attributes. Only a thrown exception
            // switches to the defaults; an attribute that is just absent gives a null title and
            // false for search.
            var a = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.MvxFullScreenSelector, 0, 0);

            try
            {
                _selectorFragment.SelectorTitle = a.GetString(Resource.Styleable.MvxFullScreenSelector_FSSelectorTitle);
                _selectorFragment.SearchEnabled = a.GetBoolean(Resource.Styleable.MvxFullScreenSelector_FSSearchEnabled, false);
            }
            catch (Exception)
            {
                // Use default values
                _selectorFragment.SelectorTitle = _context.GetString(Resource.String.full_screen_selector_title);
                _selectorFragment.SearchEnabled = false;
            }
            
            this.Click += MvxFullScreenSelector_Click;
        }

        private async void MvxFullScreenSelector_Click(object sender, EventArgs e)
        {
            // Ignores the tap while any selector is open, or during the 500 ms wait after one
            // closes.
            if (AnyOpen)
                return;

            AnyOpen = true;
            var Context = this._context;
            // Views are often built with a wrapping context such as a theme wrapper, so
            // BaseContext is followed until an AppCompatActivity turns up. If the chain ends
            // without one, the cast below throws.
            while (Context is ContextWrapper && !(Context is AppCompatActivity))
            {
                Context = ((ContextWrapper)Context).BaseContext;
            }
            var activity = (AppCompatActivity)Context;

            this._activity = (AppCompatActivity)Context;

            // The fragment is added over existing content, not replacing it, with slide_up and
            // slide_down for enter, exit, pop enter and pop exit. The named back stack entry lets
            // the system Back key and PopBackStack remove it.
            var transaction = activity.SupportFragmentManager.BeginTransaction();
            transaction.SetCustomAnimations(Resource.Animation.slide_up, Resource.Animation.slide_down, Resource.Animation.slide_up, Resource.Animation.slide_down);
            transaction.Add(Resource.Id.fullScreenSelectorFrameLayout, _selectorFragment);
            transaction.AddToBackStack(BackStackItemName);
            transaction.Commit();

            // Subscribed on each opening and unsubscribed by the handler once this selector has
            // closed, so subscriptions do not pile up over repeated openings.
            _activity.SupportFragmentManager.BackStackChanged += SupportFragmentManager_BackStackChanged;
        }

        /// <summary>
        /// Treats the selector as closed when the back stack is empty or its top entry has another
        /// name; it then unsubscribes and clears AnyOpen after 500 ms. While this selector's own
        /// entry is on top, nothing changes. Example: after a pop that leaves 0 entries, the else
        /// branch runs.
        /// </summary>
        private async void SupportFragmentManager_BackStackChanged(object sender, EventArgs e)
        {
            var fm = _activity.SupportFragmentManager;
            var n = fm.BackStackEntryCount;
            if (0 != n)
            {
                var top = fm.GetBackStackEntryAt(n - 1);

                // Another fragment pushed on top also counts as closed here and clears AnyOpen.
                if (!BackStackItemName.Equals(top.Name))
                {
                    _activity.SupportFragmentManager.BackStackChanged -= SupportFragmentManager_BackStackChanged;

                    // Added small delay to have enough time for the event to fire so that we cannot open multiple dialogs after click gesture initiated.
                    await Task.Delay(500);
                    AnyOpen = false;
                }
            }
            else
            {
                _activity.SupportFragmentManager.BackStackChanged -= SupportFragmentManager_BackStackChanged;

                // Added small delay to have enough time for the event to fire so that we cannot open multiple dialogs after click gesture initiated.
                await Task.Delay(500);
                AnyOpen = false;
            }
        }

        private IEnumerable<object> _itemsSource;
        public IEnumerable<object> ItemsSource
        {
            get => _itemsSource;
            set
            {
                _itemsSource = value;
                // The fragment gets an indexed list copy, because ItemClick maps a row position
                // straight to an item; null passes through as null.
                _selectorFragment.ItemsSource = value?.ToList();
            }
        }

        private object _selectedItem;
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                // Setting this from code updates Text only; SelectedItemChanged is raised only
                // from the fragment's pick handler.
                Text = value?.ToString() ?? string.Empty;
            }
        }

        /// <summary>
        /// The full-screen page: a toolbar with a back action, a list of items and an optional
        /// search card.
        /// </summary>
        private class MvxFullScreenSelectorFragment : AndroidX.Fragment.App.Fragment
        {
            private AndroidX.AppCompat.Widget.Toolbar _toolbar;
            private ListView _itemsView;
            private CardView _searchCardView;
            private EditText _searchEditText;

            IList<object> _itemsSource;
            public IList<object> ItemsSource
            {
                get => _itemsSource;
                set
                {
                    _itemsSource = value;

                    // The adapter is rebuilt here only once the view exists and the fragment is
                    // attached; before that, OnCreateView builds it.
                    if (_itemsView != null && value != null && Context != null)
                    {
                        SetAdapter();
                    }
                }
            }

            private void SetAdapter()
            {
                // The adapter is chosen by the type of the first item alone. When that item is a
                // DeliveryUpdate, every item is cast with as, so any later item of another type
                // becomes null in the array.
                if (this.ItemsSource != null && ItemsSource.Count > 0 && ItemsSource[0] is DeliveryUpdate)
                {
                    var itemsArray = ItemsSource.Select(i => i as DeliveryUpdate).ToArray();
                    _itemsView.Adapter = new IconsArrayAdapter(Context, Resource.Layout.item_icon_full_screen_spinner, Resource.Id.itemText, itemsArray);
                }
                else
                {
                    // Any other item type gets a plain row layout.
                    _itemsView.Adapter = new ArrayAdapter<object>(Context, Resource.Layout.item_full_screen_spinner, ItemsSource);
                }
            }

            public bool SearchEnabled { get; set; }

            public event EventHandler<string> SearchTextChanged;

            public string SelectorTitle { get; set; }

            public event EventHandler<object> BackPressed;
            public event EventHandler<object> ItemSelected;

            /// <summary>
            /// Each resume empties the search box and sends an empty search to listeners, so a
            /// reopened list starts unfiltered.
            /// </summary>
            public override void OnResume()
            {
                ClearSearch();
                base.OnResume();
            }

            private void ClearSearch()
            {
                _searchEditText.Text = string.Empty;
                SearchTextChanged?.Invoke(this, string.Empty);
            }

            /// <summary>
            /// Stops repeated toolbar back taps from raising BackPressed more than once per
            /// opening; OnCreateView resets it.
            /// </summary>
            private bool _isClosing;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                _isClosing = false;

                var view = inflater.Inflate(Resource.Layout.fragment_mvx_full_screen_selector, null);
                Common.SetupParent(view);

                _toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
                _toolbar.Title = SelectorTitle;
                _toolbar.NavigationClick += (sender, args) =>
                {
                    if (_isClosing) return;
                    _isClosing = true;
                    BackPressed?.Invoke(this, null);
                    // Runs the pop requested by the BackPressed handler right away instead of
                    // waiting for the main loop.
                    Activity.SupportFragmentManager.ExecutePendingTransactions();
                };

                if (container != null)
                {
                    container.KeyPress += Container_KeyPress;
                }


                // The list is bound and its click is wired only if ItemsSource was set before the
                // view was created. Otherwise _itemsView stays null, and later ItemsSource sets
                // skip binding because the setter checks it.
                if (ItemsSource != null)
                {
                    _itemsView = view.FindViewById<ListView>(Resource.Id.itemsListView);
                    SetAdapter();

                    _itemsView.ItemClick += (sender, args) =>
                    {
                        // The progress panel is shown while the outer view handles the pick and
                        // pops the fragment. The row position indexes ItemsSource directly, since
                        // the adapter keeps the same order.
                        var loadingPanel = view.FindViewById<View>(Resource.Id.viewProgressBar1);
                        loadingPanel.Visibility = ViewStates.Visible;

                        ItemSelected?.Invoke(this, ItemsSource[args.Position]);
                    };
                }

                _searchEditText = view.FindViewById<EditText>(Resource.Id.searchEditText);
                _searchCardView = view.FindViewById<CardView>(Resource.Id.searchCardView);

                // The search card and its text listener are enabled only when SearchEnabled was
                // set from the attribute.
                if (SearchEnabled)
                {
                    _searchCardView.Visibility = ViewStates.Visible;
                    _searchEditText.TextChanged += (sender, args) =>
                    {
                        SearchTextChanged?.Invoke(this, _searchEditText.Text);
                    };
                }

                return view;
            }

            private void Container_KeyPress(object sender, View.KeyEventArgs e)
            {
                var keyPress = e.KeyCode;
            }
        }

        /// <summary>
        /// Shows each DeliveryUpdate as its Description plus a status icon. A ViewHolder kept in a
        /// recycled row's Tag avoids repeating FindViewById.
        /// </summary>
        public class IconsArrayAdapter : ArrayAdapter<DeliveryUpdate>
        {
            private ViewHolder _holder;
            private Drawable _icon;

            /// <summary>
            /// Derives from Java.Lang.Object so it can be stored in View.Tag.
            /// </summary>
            public class ViewHolder : Object
            {
                public TextView Title { get; set; }
                public ImageView Icon { get; set; }
            }

            public IconsArrayAdapter(Context context, int itemResource, int textViewResource, DeliveryUpdate[] items)
                : base(context, itemResource, textViewResource, items) { }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var inflater = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);
                if (convertView == null)
                {
                    convertView = inflater.Inflate(Resource.Layout.item_icon_full_screen_spinner, null);
                    _holder = new ViewHolder();
                    _holder.Title = convertView.FindViewById<TextView>(Resource.Id.itemText);
                    _holder.Icon = convertView.FindViewById<ImageView>(Resource.Id.itemIconImage);
                    convertView.Tag = _holder;
                }
                else
                {
                    _holder = (ViewHolder)convertView.Tag;
                }

                // The drawable is loaded on every GetView call from the item's Icon value.
                _icon = Context.Resources.GetDrawable(GetIconResource(GetItem(position).Icon));
                _holder.Title.Text = GetItem(position).Description;
                _holder.Icon.SetImageDrawable(_icon);
                return convertView;
            }

            /// <summary>
            /// Unknown icon values fall back to status_success, the same drawable as Success.
            /// </summary>
            private int GetIconResource(DeliveryUpdateStatusIcons statusIcon)
            {
                switch (statusIcon)
                {
                    case DeliveryUpdateStatusIcons.Success:
                        return Resource.Drawable.status_success;
                    case DeliveryUpdateStatusIcons.NoSuccess:
                        return Resource.Drawable.status_no_success;
                    case DeliveryUpdateStatusIcons.PickUp:
                        return Resource.Drawable.status_pick_up;
                    case DeliveryUpdateStatusIcons.Waiting:
                        return Resource.Drawable.status_waiting;
                    case DeliveryUpdateStatusIcons.CustomerCheckOut:
                        return Resource.Drawable.status_customer_check_out;
                    case DeliveryUpdateStatusIcons.CustomerIssue:
                        return Resource.Drawable.status_customer_issue;
                    case DeliveryUpdateStatusIcons.CustomerPayment:
                        return Resource.Drawable.status_customer_payment;
                    case DeliveryUpdateStatusIcons.PickedUp:
                        return Resource.Drawable.status_picked_up;
                    default:
                        return Resource.Drawable.status_success;
                }
            }
        }

    }
}
