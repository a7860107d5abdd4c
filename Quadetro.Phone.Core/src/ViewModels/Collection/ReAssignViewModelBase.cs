/*
 * Holds the services shared by the reassign screen and builds a default positive survey answer for
 * the current task. GetPositiveSurveyAnswers reads the rating question id and the positive rating
 * id from settings and pairs them with the task's external id.
 */
namespace Quadetro.Phone.Core.ViewModels.Collection
{
    using MvvmCross.Navigation;
    using Quadetro.Phone.Model;
    using Quadetro.Phone.ServiceLayers.Settings;    
    using Quadetro.Phone.ServiceLayers.TaskData;   

    public abstract class ReAssignViewModelBase : TaskViewModelBase
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public ReAssignViewModelBase(ISettingsProvider settingsProvider, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
        }
       
        /// <summary>
        /// Settings are read once for each id. The multi-option list is returned empty rather than
        /// null.
        /// </summary>
        public SurveyAnswers GetPositiveSurveyAnswers()
        {
            var surveyAnswers = new SurveyAnswers();

            surveyAnswers.ExternalIds = new[] { this.CourierTask.ExternalId };
            surveyAnswers.RatingQuestion = new SurveyRatingQuestion
            {
                Id = this._settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                SelectedValue = this._settingsProvider.GetQuadetroSettings().PositiveRatingId
            };
            surveyAnswers.MultiOptionsQuestion = new System.Collections.Generic.List<SurveyMultiOptionsQuestion>();
            return surveyAnswers;
        }
    }
}
