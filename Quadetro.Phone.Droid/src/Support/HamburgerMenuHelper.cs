/*
 * Wires an activity's navigation drawer to its NavigationViewModelBase: the toolbar toggle, the
 * menu item commands, and the profile header with name, rating and photo. The constructor does all
 * of the wiring, so the activity's layout must already hold drawer_layout, toolbar and nav_view
 * when it runs. Header text and rating are bound once, on the header's first attach. The photo
 * loads on the main thread through the dispatcher and can be reloaded later by calling
 * refreshProfileImage. Failures while loading the photo are reported as Firebase events instead of
 * being thrown.
 */
using System;
using AndroidX.AppCompat.App;
using AndroidX.DrawerLayout.Widget;
using Quadetro.Phone.Core.ViewModels;
using MvvmCross;
using MvvmCross.Base;
using Firebase.Analytics;
using Android.OS;
using Android.Widget;
using Google.Android.Material.Navigation;
using Android.Graphics;

namespace Quadetro.Phone.Droid.Support
{
    public class HamburgerMenuHelper
    {
        private readonly DrawerLayout _drawerLayout;
        private readonly NavigationViewModelBase _viewModel;
        NavigationView _navigation;
        /// <summary>
        /// Guards the header attach handler, so the profile bindings and click handler are added
        /// only once even if the header is attached again.
        /// </summary>
        bool _profileSetUp;

        public HamburgerMenuHelper(MvvmCross.Platforms.Android.Views.MvxActivity activity)
        {
             // The view model supplies the name, the profile photo and every navigation command,
             // so any other view model type is rejected with an exception.
             _viewModel = activity.ViewModel as NavigationViewModelBase;
            if (_viewModel == null)
            {
                throw new Exception("Activity viewmodel must inherit from NavigationViewModelBase");
            }

            this._drawerLayout = activity.FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            this._drawerLayout.SetScrimColor(Common.GetColor(Resource.Color.drawer_scrim_color).ToArgb());
            var toolbar = activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            _navigation = activity.FindViewById<NavigationView>(Resource.Id.nav_view);

            // The toolbar becomes the action bar before the toggle is built on it. SyncState then
            // matches the hamburger icon to the drawer's current open or closed state.
            activity.SetSupportActionBar(toolbar);

            var toggle = new ActionBarDrawerToggle(activity, this._drawerLayout, toolbar, Resource.String.open_drawer_description, Resource.String.open_drawer_description);
            this._drawerLayout.SetDrawerListener(toggle);
            toggle.SyncState();
            _navigation.NavigationItemSelected += Navigation_NavigationItemSelected;

            // Header views are only found once the header is attached, so the profile bindings are
            // set up then, on the first attach only.
            _navigation.GetHeaderView(0).ViewAttachedToWindow += (sender, args) =>
            {
                if (_profileSetUp)
                {
                    return;
                }
                _profileSetUp = true;
                SetupProfileViewModel(_navigation);
            };

            // The first photo load is queued on the main thread and not awaited, so the
            // constructor returns before the image appears.
            refreshProfileImage(_navigation);
        }

        /// <summary>
        /// Uses a new ProfileViewModel. Its current rating values are shown at once and shown again
        /// each time IsBusy changes to false. The star value is cast to float for the rating bar,
        /// and the percentage text is shown as the view model formats it.
        /// </summary>
        private void SetupProfileViewModel(NavigationView navigation)
        {
                ProfileViewModel profileViewModel = new ProfileViewModel();

                TextView nameTextView = navigation.FindViewById<TextView>(Resource.Id.MenuProfileName);
                nameTextView.Text = _viewModel.FullName;
                RatingBar ratingControl = navigation.FindViewById<RatingBar>(Resource.Id.ratingBar);
                TextView percentageTextView = navigation.FindViewById<TextView>(Resource.Id.percentTextView);

                ratingControl.Rating = (float)profileViewModel.OverallRatingStarsDecimal;
                percentageTextView.Text = profileViewModel.OverallRatingPercent;

                profileViewModel.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName.Equals(nameof(profileViewModel.IsBusy))
                    && !profileViewModel.IsBusy)
                    {
                        ratingControl.Rating = (float)profileViewModel.OverallRatingStarsDecimal;
                        percentageTextView.Text = profileViewModel.OverallRatingPercent;
                    }
                };

                // Tapping anywhere in the header's profile area navigates to the profile.
                RelativeLayout profileLayout = navigation.FindViewById<RelativeLayout>(Resource.Id.profileLayout);
                profileLayout.Click += (s, e) =>
                {
                    _viewModel.GoToProfile();
                };
        }
        /// <summary>
        /// A null navigation falls back to the view found in the constructor. The work runs on the
        /// main thread because it touches views. If no dispatcher is resolved, nothing happens, and
        /// a null photo leaves the current image in place.
        /// </summary>
        public void refreshProfileImage(NavigationView navigation)
        {
            try
            {
                if (navigation == null)
                {
                    navigation = this._navigation;
                }

                var marshal = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();
                if(marshal != null)
                {
                    _ = marshal.ExecuteOnMainThreadAsync(async () =>
                    {
                        try
                        {
                            // The bytes are decoded with BitmapFactory. Errors here, including
                            // failed loads, are logged as a "refreshProfileImage" Firebase event
                            // with the stack trace and message rather than rethrown.
                            byte[] photo = await _viewModel.LoadProfilePic();
                            if (photo != null)
                            {
                                var profileImage = navigation.FindViewById<ImageView>(Resource.Id.MenuProfileImage);
                                profileImage.SetImageBitmap(BitmapFactory.DecodeByteArray(photo, 0, photo.Length));
                            }
                        }
                        catch(Exception ex)
                        {
                            FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                            Bundle parameters = new Bundle();
                            parameters.PutString("StackTrace", ex.StackTrace);
                            parameters.PutString("exception", ex.Message);
                            firebaseAnalytics.LogEvent("refreshProfileImage", parameters);
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                // Catches failures that happen before the work is queued, such as resolving the
                // dispatcher, and logs them the same way.
                FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(Android.App.Application.Context);
                Bundle parameters = new Bundle();
                parameters.PutString("StackTrace", ex.StackTrace);
                parameters.PutString("exception", ex.Message);
                firebaseAnalytics.LogEvent("refreshProfileImage", parameters);
            }
        }

        private void ProfileViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }


        private void Navigation_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            var item = e.MenuItem;

            // Drawers close first, so an item id that no case matches still closes the menu and
            // does nothing else.
            _drawerLayout.CloseDrawers();
            switch (item.ItemId)
            {
                case Resource.Id.itemPickupList:
                    // Each menu item maps to one view model command, executed with a null
                    // parameter.
                    _viewModel.GoToCollectionsCommand.Execute(null);
                    break;

                case Resource.Id.itemDeliveryList:
                    _viewModel.GoToDeliveriesCommand.Execute(null);
                    break;

                case Resource.Id.itemMainPanorama:
                    _viewModel.GoToMainPanoramaCommand.Execute(null);
                    break;
                case Resource.Id.itemShippingList:
                    _viewModel.GoToRunsheetsCommand.Execute(null);
                    break;
                case Resource.Id.itemMessaging:
                    _viewModel.GoToMessagingCommand.Execute(null);
                    break;
                case Resource.Id.itemSettings:
                    _viewModel.GoToSettingsCommand.Execute(null);
                    break;
                case Resource.Id.itemSignout:
                    _viewModel.SignOutCommand.Execute(null);
                    break;
            }
        }
    }
}
