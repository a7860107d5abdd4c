/*
 * Drives the screen where a courier rates a customer after a collection, with either a positive
 * rating or a negative one with reasons. The constructor builds the reason list from the
 * configured negative options. OnTaskItemLoaded supplies the collection parameters. Each
 * completion command hands those parameters and the built survey answers to the inherited Collect.
 * Until parameters are loaded, both completion commands only close the screen. A negative rating
 * must pass two checks first; a failed check shows an error and leaves the screen open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    public class CollectRateCustomerViewModel : CollectViewModelBase, IRateCustomerViewModel
    {
        private ISettingsProvider _settingsProvider;
        private List<RatingOptionViewModel> _ratingOptions;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Null until OnTaskItemLoaded runs; the completion commands treat null as nothing to
        /// collect and close the screen.
        /// </summary>
        private CollectParameters _parameters;

        public CollectRateCustomerViewModel(ITaskDataProvider taskDataProvider,
            ISettingsProvider settingsProvider,
            IMvxNavigationService navigationService) : base(settingsProvider, taskDataProvider, navigationService)
        {
            _settingsProvider = settingsProvider;
            _navigationService = navigationService;

            var options = _settingsProvider.GetQuadetroSettings().NegativeRatingOptions;

            // Options whose name contains "pdt" or "delivery" in any case are dropped, so an
            // option named "Delivery delay" never appears here. Each remaining option is wrapped
            // once, and the list is fixed for the life of this view model.
            RatingOptions = options.Where(t => !t.Name.ToLower().Contains("pdt") && !t.Name.ToLower().Contains("delivery"))
                .Select(t => new RatingOptionViewModel(t)).ToList();
        }

        protected override void OnTaskItemLoaded()
        {
            // The second navigation parameter carries the collection parameters as JSON.
            _parameters = JsonSerializer.Deserialise<CollectParameters>(NavigationParameter.SecondParameter);
        }

        public List<RatingOptionViewModel> RatingOptions
        {
            get => _ratingOptions;
            private set => SetProperty(ref _ratingOptions, value);
        }

        /// <summary>
        /// Each read of a command property creates a new MvxCommand, and none of them has a
        /// CanExecute check.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                return new MvxCommand(Cancel);
            }
        }

        public ICommand CompleteCommand
        {
            get
            {
                return new MvxCommand(CompleteNegativeRating);
            }
        }

        public ICommand PositiveRatingCommand
        {
            get
            {
                return new MvxCommand(CompletePositiveRating);
            }
        }

        public bool CanComplete => true;

        private void Cancel()
        {
            _navigationService.Close(this);
        }

        private void CompletePositiveRating()
        {
            if (_parameters == null)
            {
                _navigationService.Close(this);
                return;
            }

            Collect(_parameters, GetPositiveSurveyAnswers());
        }

        private void CompleteNegativeRating()
        {
            if (_parameters == null)
            {
                _navigationService.Close(this);
                return;
            }

            // The comment rule for an "other" option is checked before the general rule. A checked
            // "other" option with a blank comment therefore gets its own message, even when no
            // option is complete.
            if (!CheckOtherOptionIsValid())
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(TranslationService.Format("Messages_FeedbackMissing"),
                    TranslationService.Format("Messages_EnterCommentForOption"));
                return;
            }

            if (!CheckIsValidFeedback())
            {
                Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(TranslationService.Format("Messages_FeedbackMissing"),
                    TranslationService.Format("Messages_ProvideReasonForNegtiveRating"));
                return;
            }

            Collect(_parameters, GetNegativeSurveyAnswers());
        }

        private bool CheckIsValidFeedback()
        {
            // Returns true as soon as any option reports IsComplete. With an empty list the result
            // is false, so a negative rating cannot be sent without at least one configured
            // reason.
            foreach (var ratingOption in RatingOptions)
            {
                if (ratingOption.IsComplete)
                {
                    return true;
                }
            }

            return false;
        }

        private bool CheckOtherOptionIsValid()
        {
            RatingOptionViewModel waitingOption = null;
            RatingOptionViewModel otherOption = null;

            // Matching ignores case, and later matches replace earlier ones. Because of the else,
            // a message containing both "wait" and "other" is taken only as the waiting option.
            foreach (var ratingOption in RatingOptions)
            {
                if (ratingOption.Message.ToLower().Contains("wait"))
                {
                    waitingOption = ratingOption;
                }
                else if (ratingOption.Message.ToLower().Contains("other")
                         && ratingOption.RequiresComment)
                {
                    otherOption = ratingOption;
                }
            }

            // A checked "other" option that needs a comment fails when the comment is empty or
            // whitespace.
            if (otherOption?.IsChecked == true && string.IsNullOrWhiteSpace(otherOption.Comment))
            {
                return false;
            }

            return otherOption == null
                || waitingOption == null
                || (waitingOption.IsComplete
                    || !otherOption.IsChecked
                    || !string.IsNullOrWhiteSpace(otherOption.Comment));
        }

        /// <summary>
        /// Builds one rating answer tied to this task's external id, then one multi-option entry
        /// for each checked option or each unchecked option with a chosen sub-option. Settings are
        /// read again for every ID.
        /// </summary>
        private SurveyAnswers GetNegativeSurveyAnswers()
        {
            var answers = new SurveyAnswers
            {
                ExternalIds = new[]
                {
                    CourierTask.ExternalId
                },
                RatingQuestion = new SurveyRatingQuestion
                {
                    Id = _settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                    SelectedValue = _settingsProvider.GetQuadetroSettings().NegativeRatingId
                },
                MultiOptionsQuestion = new List<SurveyMultiOptionsQuestion>()
            };

            foreach (var ratingOption in RatingOptions)
            {
                if (ratingOption.IsChecked)
                {
                    // A checked option sends its comment only when it requires one; otherwise the
                    // text is empty.
                    answers.MultiOptionsQuestion.Add(new SurveyMultiOptionsQuestion
                    {
                        Id = _settingsProvider.GetQuadetroSettings().MultiOptionQuestionId,
                        SelectedOption = ratingOption.Id,
                        Text = ratingOption.RequiresComment ? ratingOption.Comment : string.Empty
                    });
                }
                else if (ratingOption.HasOptions && !string.IsNullOrWhiteSpace(ratingOption.SelectedOption))
                {
                    // An unchecked option still counts when it has a non-blank sub-option
                    // selection, which is sent as the text. Options with neither are left out.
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
