using System;
using System.ComponentModel;
using Android.App;
using Android.Content.PM;
using AndroidX.SwipeRefreshLayout.Widget;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.Droid.Views.MyRoute;
using MvvmCross;
using MvvmCross.Navigation;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views
{
    /// <summary>
    /// The courier's main screen: the route (MyRouteFragment) under the hamburger menu, with the
    /// task search popup, the next task dialogs, pull to refresh for a sync, close trip and the
    /// task log. The route fragment calls the Setup methods once its view exists. Fixed to
    /// portrait like the other screens.
    /// </summary>
    [Activity(Label = "My route", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainPanoramaView : MvxActivity<MainPanoramaViewModel>
    {
        private const string NextTaskDialogTag = "nextTaskDialog";

        private HamburgerMenuHelper _hamburgerHelper;
        private SwipeRefreshLayout _swipeRefreshLayout;
        private MyRouteSearchTasksPopup _searchPopup;

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewMainPanorama);
            _hamburgerHelper = new HamburgerMenuHelper(this);

            _swipeRefreshLayout = FindViewById<SwipeRefreshLayout>(Resource.Id.swipeRefreshLayout);
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // The search state lives in the route view model: searching opens the popup, a picked
            // task or the popup's back button ends it.
            _searchPopup = FindViewById<MyRouteSearchTasksPopup>(Resource.Id.searchTasksPopup);
            _searchPopup.SearchTextChanged += (sender, text) => ViewModel.MyRouteViewModel.MyRouteSearch.SearchTerm = text;
            ViewModel.MyRouteViewModel.MyRouteSearch.PropertyChanged += MyRouteSearch_PropertyChanged;
            SupportFragmentManager.BackStackChanged += (sender, args) =>
            {
                if (SupportFragmentManager.BackStackEntryCount == 0)
                {
                    ViewModel.MyRouteViewModel.MyRouteSearch.IsSearching = false;
                }
            };

            FindViewById(Resource.Id.closeTripButton).Click += async (sender, args) => await ViewModel.DoCloseTrip();
            FindViewById(Resource.Id.taskLogButton).Click += async (sender, args) => await Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<TaskLogViewModel>();

            FindViewById(Resource.Id.txtAssignedNotificationBadge).Click += (sender, args) =>
            {
                var df = new NotificationsDialogFragment();
                df.ViewModel = ViewModel.Notifications;
                df.Show(SupportFragmentManager, "notificationsDialog");
            };

            // The route fragment shares this activity's view model.
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.myRouteFragmentContainer, new MyRouteFragment { ViewModel = ViewModel })
                .Commit();
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // While paused, incoming push notifications only sync; they show nothing.
            ViewModel.isPaused = false;

            // Messages read on another screen lower the unread count.
            ViewModel.UpdateCounts();

            // Back from a call started on the route, the call is logged against its task.
            ViewModel.LoadLogsAsync();
            ShowSuggestedTaskWhenDue();

            // The route change screen leaves its open trip request for this screen to carry out.
            if (!ViewModel.HasTrip)
            {
                await ViewModel.DoAutoOpenTrip();
            }

            ViewModel.CheckSpotDelivery();
        }

        protected override void OnPause()
        {
            ViewModel.isPaused = true;
            base.OnPause();
        }

        /// <summary>
        /// The next task menu: the next tasks scanned for later are reviewed first; without them
        /// the route's suggested task is offered.
        /// </summary>
        public void ShowNextTaskDialog()
        {
            if (IsFinishing || SupportFragmentManager.FindFragmentByTag(NextTaskDialogTag) != null)
            {
                return;
            }

            if (ViewModel.IsHaveNextTasksInCache())
            {
                new NextTasksDialog(ViewModel).Show(SupportFragmentManager, NextTaskDialogTag);
            }
            else if (ViewModel.MyRouteViewModel.ConfirmedRouteViewModel?.CanSelectSuggestedTask == true)
            {
                ViewModel.MyRouteViewModel.ShownSuggestedTaskPopup();
                new NextSuggestedTaskDialogFragment(ViewModel.MyRouteViewModel).Show(SupportFragmentManager, NextTaskDialogTag);
            }
        }

        /// <summary>
        /// A pull on the route syncs, but only while the route list is at its top.
        /// </summary>
        public void SetupPullToRefresh(MyRouteFragment fragment)
        {
            _swipeRefreshLayout.Enabled = fragment.IsAtTopOfList;
            _swipeRefreshLayout.Refresh -= SwipeRefreshLayout_Refresh;
            _swipeRefreshLayout.Refresh += SwipeRefreshLayout_Refresh;
        }

        public void SetupSearchPopup(MyRouteFragment fragment)
        {
            fragment.CloseSearchPopupRequested -= Fragment_CloseSearchPopupRequested;
            fragment.CloseSearchPopupRequested += Fragment_CloseSearchPopupRequested;
        }

        /// <summary>
        /// The route view model asks for the suggested task popup when the route has one to offer,
        /// and again after each task is closed.
        /// </summary>
        public void SetupNextTasksPopup(MyRouteFragment fragment)
        {
            ViewModel.MyRouteViewModel.PropertyChanged -= MyRouteViewModel_PropertyChanged;
            ViewModel.MyRouteViewModel.PropertyChanged += MyRouteViewModel_PropertyChanged;
            ShowSuggestedTaskWhenDue();
        }

        /// <summary>
        /// Not while another screen is on top; the next resume shows it.
        /// </summary>
        private void ShowSuggestedTaskWhenDue()
        {
            if (!ViewModel.isPaused && ViewModel.MyRouteViewModel.ShouldShowSuggestedTaskPopup && !ViewModel.IsHaveNextTasksInCache())
            {
                ShowNextTaskDialog();
            }
        }

        private void MyRouteViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var confirmedRoute = ViewModel.MyRouteViewModel.ConfirmedRouteViewModel;
            if (e.PropertyName == nameof(MyRouteViewModel.ConfirmedRouteViewModel) && confirmedRoute != null)
            {
                // A new route loads its tasks in the background; the suggestion waits for them.
                confirmedRoute.TasksLoaded += (s, args) => _swipeRefreshLayout.Post(ShowSuggestedTaskWhenDue);
            }

            if (e.PropertyName == nameof(MyRouteViewModel.ShouldShowSuggestedTaskPopup) ||
                e.PropertyName == nameof(MyRouteViewModel.ConfirmedRouteViewModel))
            {
                ShowSuggestedTaskWhenDue();
            }
        }

        private void MyRouteSearch_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(MyRouteSearchViewModel.IsSearching))
            {
                if (ViewModel.MyRouteViewModel.MyRouteSearch.IsSearching)
                {
                    _searchPopup.OpenPopup();
                }
                else if (SupportFragmentManager.BackStackEntryCount > 0)
                {
                    _searchPopup.ClosePopup();
                }
            }
        }

        private void Fragment_CloseSearchPopupRequested(object sender, EventArgs e)
        {
            ViewModel.MyRouteViewModel.MyRouteSearch.IsSearching = false;
        }

        private void SwipeRefreshLayout_Refresh(object sender, EventArgs e)
        {
            if (ViewModel.Sync.CanExecute(null))
            {
                ViewModel.Sync.Execute(null);
            }

            _swipeRefreshLayout.Refreshing = ViewModel.IsBusy;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.IsBusy))
            {
                _swipeRefreshLayout.Refreshing = ViewModel.IsBusy;
            }
        }
    }
}
