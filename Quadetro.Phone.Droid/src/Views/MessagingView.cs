/*
 * Runs the messages screen. When MvvmCross attaches the view model, OnViewModelSet inflates the
 * layout, titles the toolbar, sets up the hamburger menu, fills the pager and wires the
 * notification badge, then logs an analytics event. The pager's single operations fragment is
 * given the activity's own ViewModel, so both read the same state. The badge opens a dialog bound
 * to the view model's Notifications child.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Quadetro.Phone.Core.ViewModels.Messaging;
using Quadetro.Phone.Droid.Controls;
using Quadetro.Phone.Droid.Support;
using Quadetro.Phone.Droid.Views.Messaging;
using Firebase.Analytics;
using MvvmCross.Platforms.Android.Views;
using FragmentInfo = Quadetro.Phone.Droid.Support.MvxViewPagerFragAdapter.FragmentInfo;

namespace Quadetro.Phone.Droid.Views
{
    [Activity(Label = "Messages", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MessagingView : MvxActivity<MessagingViewModel>
    {
        private EditText _messageField;
        private HamburgerMenuHelper _hamburgerHelper;
        private ViewPager _viewPager;

        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewMessaging);
            var toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.viewToolbar);
            toolbar.SetTitle(Resource.String.Messages_Title);

            _hamburgerHelper = new HamburgerMenuHelper(this);

            _viewPager = Setup();
            

            SetupNotificationNumber();
            FirebaseAnalytics firebaseAnalytics = FirebaseAnalytics.GetInstance(this);
            // Passing null logs the "Messages" event with no parameter bundle.
            firebaseAnalytics.LogEvent("Messages", null);
        }

        private ViewPager Setup() {
            // Each FragmentInfo pairs a fragment type with a page title and the view model it
            // binds to. Only one page is registered here.
            var fragments = new List<FragmentInfo>
            {
                new FragmentInfo {FragmentType = typeof(OperationsMessagingFragment), Title = GetString(Resource.String.Messages_Operations), ViewModel = ViewModel},
            };
            var adapter = new MvxViewPagerFragAdapter(this, SupportFragmentManager, fragments);
            var viewPager = FindViewById<ViewPager>(Resource.Id.viewPager);
            viewPager.Adapter = adapter;
            return viewPager;
        }
        private void SetupNotificationNumber()
        {
            FindViewById(Resource.Id.txtAssignedNotificationBadge).Click += (sender, args) =>
            {
                // A fresh dialog is built on each badge tap, and the "notificationsDialog" tag
                // names it in the fragment manager.
                var df = new NotificationsDialogFragment();
                df.ViewModel = ViewModel.Notifications;
                df.Show(SupportFragmentManager, "notificationsDialog");
            };
        }
    }
}
