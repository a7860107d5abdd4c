using System;
using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Droid.Controls.CameraCapture;
using Quadetro.Phone.Core.ViewModels.Dashboard;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Dashboard
{
    /// <summary>
    /// The courier's rates, loaded from the server on start; the details open once they are in.
    /// The camera on it takes the courier's profile picture, stored on the server.
    /// </summary>
    [Activity(Label = "Dashboard", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DashboardView : MvxActivity<DashboardViewModel>
    {
        protected override async void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewDashboard);
            FindViewById(Resource.Id.dashboardDetailsButton).Click += (sender, args) => ViewModel.GoToDetails();
            var camera = new PhotoCaptureFragment();
            camera.PhotoTaken += photo => ViewModel.StoreProfilePic(Convert.ToBase64String(photo));
            SupportFragmentManager.BeginTransaction().Replace(Resource.Id.profilePicCapture, camera).Commit();

            // LoadRating leaves the rates to its caller; null means the rating could not be had.
            var rating = await ViewModel.LoadRating();
            if (rating != null)
            {
                ViewModel.OverallRate = rating.Overall + "%";
                ViewModel.KPIRate = rating.Kpi + "%";
                ViewModel.PerfRate = rating.Performance + "%";
                ViewModel.TimeRate = rating.Time + "%";
            }
        }
    }
}
