/*
 * Lets the courier rate the customer at delivery, either positively in one step or negatively by
 * picking reasons from a survey. OnTaskItemLoaded reads the delivery parameters from the
 * navigation parameter and builds one RatingOptionViewModel for each negative rating answer in
 * settings. The negative path validates the rows, turns them into survey answers and hands them
 * with the parameters to CompleteDelivery. Both paths close the view instead when no parameters
 * were loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public class UpdateDeliveryRateCustomerViewModel : UpdateDeliveryViewModelBase, IRateCustomerViewModel
    {
        private readonly ISettingsProvider _settingsProvider;
        private List<RatingOptionViewModel> _ratingOptions;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Null until OnTaskItemLoaded runs; both completion commands check it first.
        /// </summary>
        private UpdateDeliveryParameters _parameters;
        public UpdateDeliveryRateCustomerViewModel(ITaskDataProvider taskDataProvider, ISettingsProvider settingsProvider, IMvxNavigationService navigationService)
            : base(settingsProvider, taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _navigationService = navigationService;
        }
        
        protected override void OnTaskItemLoaded()
        {
            _parameters = JsonSerializer.Deserialise<UpdateDeliveryParameters>(NavigationParameter.SecondParameter);
            var surveyAnswers = _settingsProvider.GetQuadetroSettings().NegativeRatingOptions;
            var hasSpecificTimeCommitments = false;
            foreach(CourierTask courierTask in CourierTasks)
            {
                // One task with both preferred times set is enough to keep the time-related
                // answers.
                if(courierTask.PrefTimeFrom != null && courierTask.PrefTimeTo != null)
                {
                    hasSpecificTimeCommitments = true;
                    break;
                }
            }
            if(hasSpecificTimeCommitments)
            {
                RatingOptions = surveyAnswers.Select(t => new RatingOptionViewModel(t)).ToList();
            }
            else
            {
                // Without time commitments, answers whose name contains "pdt" or "time" in any
                // letter case are dropped, so an answer named "Late delivery time" is not offered.
                RatingOptions = surveyAnswers.Where(t => !t.Name.ToLower().Contains("pdt") && !t.Name.ToLower().Contains("time")).Select(t => new RatingOptionViewModel(t)).ToList();
            }
        }

        public List<RatingOptionViewModel> RatingOptions
        {
            get
            {
                return _ratingOptions;
            }
            private set
            {
                SetProperty(ref _ratingOptions, value);
            }
        }

        public ICommand CancelCommand => new MvxCommand(Cancel);


        public ICommand CompleteCommand => new MvxCommand(CompleteNegativeRating);

        public ICommand PositiveRatingCommand => new MvxCommand(CompletePositiveRating);

        public bool CanComplete => true;

        private void Cancel()
        {
            _navigationService.Close(this);
        }

        private void CompleteNegativeRating()
        {
            // Without parameters no delivery can be completed, so the view just closes.
            if (_parameters == null)
            {
                _navigationService.Close(this);
                return;
            }

            // The Other comment check runs first, so a checked Other row without text reports the
            // missing comment rather than a missing reason.
            if (!CheckOtherOptionIsValid())
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(TranslationService.Format("Deliveries_FeedbackMissingTitle"), TranslationService.Format("Deliveries_FeedbackMissingComment"));
                return;
            }

            if (!CheckIsValidFeedback())
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(TranslationService.Format("Deliveries_FeedbackMissingTitle"), TranslationService.Format("Deliveries_FeedbackMissingReason"));
                return;
            }
            CompleteDelivery(_parameters, GetNegativeSurveyAnswers());
        }

        private void CompletePositiveRating()
        {
            if (_parameters == null)
            {
                _navigationService.Close(this);
                return;
            }
            CompleteDelivery(_parameters, GetPositiveSurveyAnswers());
        }

        private bool CheckIsValidFeedback()
        {
            // Any one complete row is enough; an empty options list returns false, so at least one
            // reason must be given.
            foreach(RatingOptionViewModel vm in RatingOptions)
            {
                if (vm.IsComplete)
                {
                    return true;
                }
            }

            return false;
        }

        private bool CheckOtherOptionIsValid()
        {
            RatingOptionViewModel waitForMeOption = null;
            RatingOptionViewModel otherOption = null;

            // Rows are matched by case-insensitive text in their message, and if several match,
            // the last one wins. A message containing both words counts only as the wait option,
            // because of the else-if.
            foreach (var ratingOption in RatingOptions)
            {
                if (ratingOption.Message.ToLower().Contains("wait"))
                {
                    waitForMeOption = ratingOption;
                }
                else if (ratingOption.Message.ToLower().Contains("other") && ratingOption.RequiresComment)
                {
                    otherOption = ratingOption;
                }
            }

            // A checked Other row that asks for a comment fails when the comment is blank or
            // whitespace.
            if ((otherOption?.IsChecked == true) && string.IsNullOrWhiteSpace(otherOption.Comment))
            {
                return false;
            }

            if (otherOption != null && waitForMeOption != null && (!waitForMeOption.IsComplete && (otherOption.IsChecked && string.IsNullOrWhiteSpace(otherOption.Comment))))
            {
                return false;
            }
            return true;
        }

        private SurveyAnswers GetNegativeSurveyAnswers()
        {
            // The answer set covers every loaded task by external id and records the negative
            // value for the rating question, with both ids taken from settings.
            var answers = new SurveyAnswers
            {
                ExternalIds = CourierTasks.Select(t => t.ExternalId).ToArray(),
                RatingQuestion = new SurveyRatingQuestion
                {
                    Id = _settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                    SelectedValue = _settingsProvider.GetQuadetroSettings().NegativeRatingId
                },
                MultiOptionsQuestion = new List<SurveyMultiOptionsQuestion>()
            };

            foreach (var ratingOption in RatingOptions)
            {
                // A checked row wins over a list selection; its text is the comment only when the
                // row asks for one, and empty otherwise.
                if (ratingOption.IsChecked)
                {
                    answers.MultiOptionsQuestion.Add(new SurveyMultiOptionsQuestion
                    {
                        Id = _settingsProvider.GetQuadetroSettings().MultiOptionQuestionId,
                        SelectedOption = ratingOption.Id,
                        Text = ratingOption.RequiresComment ? ratingOption.Comment : string.Empty
                    });
                }
                else if (ratingOption.HasOptions && !string.IsNullOrWhiteSpace(ratingOption.SelectedOption))
                {
                    // List rows are never checked, so the option they picked becomes the text. For
                    // example, a checked row A without a comment and a list row B set to Blocked
                    // give two entries, (A, empty) and (B, Blocked); rows with neither add
                    // nothing.
                    answers.MultiOptionsQuestion.Add(new SurveyMultiOptionsQuestion
                    {
                        Id = _settingsProvider.GetQuadetroSettings().MultiOptionQuestionId,
                        SelectedOption = ratingOption.Id,
                        Text = ratingOption.SelectedOption
                    });
                }
            }
            return answers;
        }
    }
}
