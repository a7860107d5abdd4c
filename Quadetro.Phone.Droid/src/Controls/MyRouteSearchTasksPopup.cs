/*
 * A FrameLayout that shows a full-screen search fragment inside its own view id by adding it to
 * the host AppCompatActivity's fragment back stack under a fixed entry name. OpenPopup clears the
 * search, commits an animated add and starts listening for back stack changes. The popup counts as
 * closed once its entry is no longer on top, after a short delay. The nested fragment binds to the
 * activity view model's MyRouteViewModel, raises search text changes through the control's
 * SearchTextChanged, and pops the back stack from its back button.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Droid.Support;
using MvvmCross;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using System;
using System.Threading.Tasks;
using AndroidX.Fragment.App;

namespace Quadetro.Phone.Droid.Controls
{
    [Register("quadetro.phone.droid.controls.MyRouteSearchTasksPopup")]
    public class MyRouteSearchTasksPopup : FrameLayout
    {
        /// <summary>
        /// Tags the popup's back stack entry; both the close detection and the fragment's inclusive
        /// pop match on this name.
        /// </summary>
        private const string BackStackItemName = "quadetro.phone.droid.controls.MvxFullScreenSelector";

        private readonly Context _context;
        /// <summary>
        /// One fragment instance is created here and reused for every opening.
        /// </summary>
        private readonly MyRouteSearchTasksPopupFragment _selectorFragment;

        private AppCompatActivity _activity;

        /// <summary>
        /// Stops OpenPopup from adding the fragment twice; only the back stack handler resets it,
        /// after its delay.
        /// </summary>
        private bool _isOpen;

        public event EventHandler<string> SearchTextChanged;

        public MyRouteSearchTasksPopup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            _context = context;

            // Walks the ContextWrapper chain because the view may be inflated with a wrapper
            // rather than the activity; the cast below throws if no AppCompatActivity is found,
            // and the fragment constructor also needs an MvxActivity.
            var activity = _context;
            while(activity is ContextWrapper && !(activity is AppCompatActivity))
                activity = ((ContextWrapper)activity).BaseContext;

            _activity = (AppCompatActivity)activity;

            _selectorFragment = new MyRouteSearchTasksPopupFragment((MvxActivity)_activity);
            _selectorFragment.SearchTextChanged += (sender, text) => { SearchTextChanged?.Invoke(sender, text); };
            _selectorFragment.BackPressed += (sender, obj) => 
            { 
                _activity.SupportFragmentManager.PopBackStack(); 
            };
        }

        public void OpenPopup()
        {
            if (!_isOpen)
            {
                _isOpen = true;

                // The fragment may have no view yet, so clearing is deferred to its OnResume.
                _selectorFragment.RequestClearSearch();
                var ft = _activity.SupportFragmentManager.BeginTransaction();
                ft.SetCustomAnimations(Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_bottom, Resource.Animation.abc_slide_in_bottom, Resource.Animation.abc_slide_out_bottom);
                // Uses this control's own Id as the container, so the control must have an id set.
                ft.Add(Id, _selectorFragment);
                ft.AddToBackStack(BackStackItemName);
                ft.Commit();

                // The handler unsubscribes itself on close, so each opening leaves one
                // subscription.
                _activity.SupportFragmentManager.BackStackChanged += SupportFragmentManager_BackStackChanged;
            }
        }

        public void ClosePopup()
        {
            // Pops whatever entry is on top of the back stack.
            _activity.SupportFragmentManager.PopBackStack();
        }

        /// <summary>
        /// Example: opening pushes the named entry, so the count is 1 and the top name matches, and
        /// the popup stays open. After a pop the count is 0, so the handler unsubscribes, waits 500
        /// ms and clears _isOpen. During that wait OpenPopup still sees the popup as open and does
        /// nothing. A different entry pushed on top is treated the same way as closing.
        /// </summary>
        async void SupportFragmentManager_BackStackChanged(object sender, EventArgs e)
        {
            var fm = _activity.SupportFragmentManager;
            var backStackEntryCount = fm.BackStackEntryCount;
            if (backStackEntryCount != 0)
            {
                var backStackEntryAt = fm.GetBackStackEntryAt(backStackEntryCount - 1);
                var name = backStackEntryAt.Name;
                if (!BackStackItemName.Equals(name))
                {
                    _activity.SupportFragmentManager.BackStackChanged -= SupportFragmentManager_BackStackChanged;
                    await Task.Delay(500);
                    _isOpen = false;
                }
            }
            else
            {
                _activity.SupportFragmentManager.BackStackChanged -= SupportFragmentManager_BackStackChanged;
                await Task.Delay(500);
                _isOpen = false;
            }
        }


        #region MyRouteSearchTasksPopupFragment

        [MvxFragmentPresentation(ViewModelType = typeof(MainPanoramaViewModel))]
        [Register("MyRouteSearchTasksPopupFragment")]
        class MyRouteSearchTasksPopupFragment : MvxFragment
        {
            public event EventHandler<string> SearchTextChanged;
            public event EventHandler<object> BackPressed;

            private ImageButton _backButton;
            private MvxLinearLayout _itemsView;
            private EditText _searchEditText;
            private bool _isClosing;

            public MyRouteSearchTasksPopupFragment(MvxActivity activity)           
            {
                // If the activity's ViewModel is null, ViewModel stays null; a ViewModel of
                // another type makes the cast throw.
                ViewModel = ((MainPanoramaViewModel)activity.ViewModel)?.MyRouteViewModel;
            }

            /// <summary>
            /// Needed when Android recreates the fragment itself; no ViewModel is set on this path.
            /// </summary>
            public MyRouteSearchTasksPopupFragment()
            {
            }

            private void ClearSearch()
            {
                if (_searchEditText != null)
                    _searchEditText.Text = "";

                // Raised even before the view exists, so listeners reset their filter to empty.
                SearchTextChanged?.Invoke(this, string.Empty);
            }

            private bool _clearSearchRequested;
            public void RequestClearSearch()
            {
                _clearSearchRequested = true;
            }

            public override void OnResume()
            {
                if (_clearSearchRequested)
                {
                    // The flag is consumed once, so later resumes do not wipe what the user typed.
                    _clearSearchRequested = false;
                    ClearSearch();
                }

                base.OnResume();
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                var fragmentView = base.OnCreateView(inflater, container, savedInstanceState);
                var view = this.BindingInflate(Resource.Layout.myroute_searchtasks_popup, null);

                // Reset on each view creation because the same instance is reused across openings.
                _isClosing = false;
                _backButton = view.FindViewById<ImageButton>(Resource.Id.backButton);
                _backButton.Click += (sender, args) =>
                {
                    if (_isClosing)
                        return;

                    // Any exception is swallowed, and _isClosing then stays false.
                    try
                    {
                        BackPressed?.Invoke(this, null);
                        // The BackPressed handler has already queued a pop; this pops the popup's
                        // own entry synchronously only if it is still on the back stack.
                        Activity.SupportFragmentManager.PopBackStackImmediate(BackStackItemName, FragmentManager.PopBackStackInclusive);
                        // Set only after both pops succeed; later taps are ignored until the next
                        // OnCreateView.
                        _isClosing = true;
                    }
                    catch { }
                };

                _itemsView = view.FindViewById<MvxLinearLayout>(Resource.Id.itemsView);
                // Tints each item row as the bound list adds it.
                _itemsView.ChildViewAdded += _itemsView_ChildViewAdded;

                _searchEditText = view.FindViewById<EditText>(Resource.Id.searchEditText);
                _searchEditText.TextChanged += (sender, args) => { SearchTextChanged?.Invoke(this, _searchEditText.Text); };

                var clearButton = view.FindViewById<ImageButton>(Resource.Id.clearButton);
                clearButton.Click += (s, a) =>
                {
                    // Setting Text fires TextChanged, so listeners receive an empty string.
                    _searchEditText.Text = "";
                    _searchEditText.RequestFocus();
                };


                _searchEditText.RequestFocus();

                return view;
            }

            /// <summary>
            /// Each child must contain both image views, or FindViewById returns null and the
            /// SetColorFilter call throws.
            /// </summary>
            void _itemsView_ChildViewAdded(object sender, ViewGroup.ChildViewAddedEventArgs e)
            {
                e.Child.FindViewById<ImageView>(Resource.Id.useTemplateColorView)
                    .SetColorFilter(Common.GetColor(Resource.Color.label_important_text_color), PorterDuff.Mode.SrcIn);
                e.Child.FindViewById<ImageView>(Resource.Id.selectedIconView)
                    .SetColorFilter(Common.GetColor(Resource.Color.disabled_text_color), PorterDuff.Mode.SrcIn);
            }

        }

        #endregion
    }
}
