using System;
using System.Threading.Tasks;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;

namespace Quadetro.Phone.Core.ViewModels
{
    /// <summary>
    /// The courier's rating shown in the menu header. Ratings are pulled when a trip opens and
    /// kept in the settings, so every new instance shows the last saved values.
    /// </summary>
    public class ProfileViewModel : ViewModelBase
    {
        private const string SavedRatingsKey = "Profile_SavedRatings";
        /// <summary>
        /// Ratings cover the last 30 days up to today.
        /// </summary>
        private const int RatingPeriodDays = 30;
        private readonly ILogger _logger = Logging.Get(typeof(ProfileViewModel));
        private readonly ISettingsProvider _settingsProvider;
        private RatingCollection _ratings;

        public ProfileViewModel()
        {
            _settingsProvider = Mvx.IoCProvider.Resolve<ISettingsProvider>();
            _ratings = _settingsProvider.GetObjectSerialized<RatingCollection>(SavedRatingsKey);
        }

        /// <summary>
        /// The percentage as stars out of five, e.g. 90% gives 4.5.
        /// </summary>
        public decimal OverallRatingStarsDecimal => (_ratings?.OverallRating ?? 0m) / 20m;

        public string OverallRatingPercent => Math.Round(_ratings?.OverallRating ?? 0m) + "%";

        /// <summary>
        /// A failed pull keeps the ratings saved before, so opening a trip never fails over them.
        /// </summary>
        public async Task RefreshSavedRatings()
        {
            IsBusy = true;
            try
            {
                var webService = Mvx.IoCProvider.Resolve<IAsyncWebService>();
                var ratings = await webService.PullProfileRatings(DateTime.Today.AddDays(-RatingPeriodDays), DateTime.Today);
                if (ratings != null)
                {
                    _settingsProvider.SaveObjectSerialized(SavedRatingsKey, ratings);
                    _ratings = ratings;
                }
            }
            catch (Exception ex)
            {
                _logger.LogException("Error refreshing profile ratings", ex, false, LogLevel.Warn);
            }
            finally
            {
                RaisePropertyChanged(() => OverallRatingStarsDecimal);
                RaisePropertyChanged(() => OverallRatingPercent);
                IsBusy = false;
            }
        }

        public void ClearSavedRatings()
        {
            _settingsProvider.Remove(SavedRatingsKey);
            _ratings = null;
            RaisePropertyChanged(() => OverallRatingStarsDecimal);
            RaisePropertyChanged(() => OverallRatingPercent);
        }
    }
}
