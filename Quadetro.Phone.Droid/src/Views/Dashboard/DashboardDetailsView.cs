using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Dashboard;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.Dashboard
{
    /// <summary>
    /// The rating's parts, loaded on start for the period the dashboard shows.
    /// </summary>
    [Activity(Label = "Dashboard details", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class DashboardDetailsView : MvxActivity<DashboardDetailsViewModel>
    {
        // The week, as DashboardViewModel.LoadRating asks for.
        private const string WeekStatus = "2";

        protected override async void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewDashboardDetails);
            await ViewModel.LoadRating(WeekStatus);
        }
    }
}
