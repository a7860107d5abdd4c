/*
 * Closes a collection task with the outcome entered on a collect screen, then returns the courier
 * to the screen they came from. Collect copies the status, PI number, comments and KYC details
 * from the parameters onto CourierTask, stores the survey answers, closes the task through the
 * task data provider and then navigates with Sync set. GetPositiveSurveyAnswers builds a default
 * set of answers for the current task, which a caller can pass to Collect.
 */
namespace Quadetro.Phone.Core.ViewModels.Collection
{
    using Quadetro.Phone.Core.NavigationParameters;
    using Quadetro.Phone.Model;
    using Quadetro.Phone.ServiceLayers.Settings;
    using Quadetro.Phone.ServiceLayers.TaskData;
    using MvvmCross.Navigation;

    public abstract class CollectViewModelBase : TaskViewModelBase
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public CollectViewModelBase(ISettingsProvider settingsProvider, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }

        /// <summary>
        /// The fields are copied before Close, so the closed task carries the new outcome. Being
        /// async void, callers cannot await the navigation that follows.
        /// </summary>
        public async void Collect(CollectParameters parameters, SurveyAnswers surveyAnswers)
        {
            CourierTask.Status = parameters.Status;
            CourierTask.PINumber = parameters.PINumber;
            CourierTask.Comments1 = parameters.Comments1;
            CourierTask.KYCDetails = parameters.KYCDetails;

            _taskDataProvider.StoreSurveyAnswers(surveyAnswers);
            _taskDataProvider.Close(CourierTask);

            if (parameters.FromMyRoute)
            {
                await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter { Sync = true });
            }
            else
            {
                // FromNewCollection is true exactly when no survey answers were given. For
                // example, Collect(p, null) navigates with FromNewCollection = true.
                await _navigationService.Navigate<CollectionsViewModel, object>(new CourierTaskParameter { Sync = true, FromNewCollection = surveyAnswers == null });
            }
        }

        public SurveyAnswers GetPositiveSurveyAnswers()
        {
            var surveyAnswers = new SurveyAnswers();

            surveyAnswers.ExternalIds = new[] { this.CourierTask.ExternalId };
            surveyAnswers.RatingQuestion = new SurveyRatingQuestion
            {
                Id = this._settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                SelectedValue = this._settingsProvider.GetQuadetroSettings().PositiveRatingId
            };
            // The multi-option list is empty but not null, so only the rating question is
            // answered.
            surveyAnswers.MultiOptionsQuestion = new System.Collections.Generic.List<SurveyMultiOptionsQuestion>();
            return surveyAnswers;
        }

    }
}
