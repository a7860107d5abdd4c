/*
 * Shared completion step for delivery screens that act on several courier tasks at once.
 * CompleteDelivery stamps each task with a reason or status PI, stores any survey answers, closes
 * the tasks one by one and returns to the main panorama with a sync requested.
 * GetPositiveSurveyAnswers builds a survey for those tasks that carries the positive rating
 * configured in settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public abstract class UpdateDeliveryViewModelBase : TasksViewModelBase
    {
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;

        public UpdateDeliveryViewModelBase(ISettingsProvider settingsProvider, ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            this._settingsProvider = settingsProvider;
            this._taskDataProvider = taskDataProvider;
            this._navigationService = navigationService;
        }

        protected async void CompleteDelivery(UpdateDeliveryParameters parameters, SurveyAnswers surveyAnswers)
        {
            // With a problem code, the reason code comes from the sub-problem when one is given
            // and otherwise from the problem itself, while the PI always comes from the problem.
            if (parameters?.ProblemCode != null)
            {
                foreach (var t in CourierTasks)
                {
                    if (parameters.SubProblemCode != null)
                    {
                        t.ReasonCode = parameters.SubProblemCode?.ProblemCode;
                    }
                    else
                    {
                        t.ReasonCode = parameters.ProblemCode?.Code;
                    }

                    t.PINumber = parameters.ProblemCode?.Pi;
                    t.FailedDelivery = parameters.IsUndelivered;
                }
            }
            else
            {
                foreach (var t in CourierTasks)
                {
                    t.PINumber = parameters?.Status?.Pi;
                    // Partial delivery check: with Pieces 3 and EnteredPieces 2, a PI of SH005
                    // becomes SH154, while a single-piece task is never switched. Pieces is then
                    // overwritten with the entered count.
                    if (t.EnteredPieces < t.Pieces && t.Pieces > 1)
                    {
                        if (t.PINumber == "SH005")
                        {
                            t.PINumber = "SH154";
                        }
                    }
                    t.Pieces = t.EnteredPieces;
                    // Null parameters count as an undelivered task.
                    t.FailedDelivery = parameters != null ? parameters.IsUndelivered : true;
                }
            }

            var taskIndex = 0;
            try
            {
                if (surveyAnswers != null)
                {
                    this._taskDataProvider.StoreSurveyAnswers(surveyAnswers);
                }

                // Close runs before the increment, so if it throws, taskIndex still points at the
                // failing task and the catch marks that task and all later ones.
                for (;
                     taskIndex < CourierTasks.Count;
                     this._taskDataProvider.Close(CourierTasks[taskIndex]), taskIndex++)
                    ;
            }
            catch (Exception e)
            {
                while (taskIndex < CourierTasks.Count)
                {
                    var task = CourierTasks[taskIndex++];
                    task.Customer = task.Customer.TrimEnd('*') + "***"; // if something goes wrong mark all remaining task as fake (only the once which have not been stored!)
                }
                // The exception is swallowed and no navigation happens, which leaves the user on
                // this screen.
                return;
            }

            await this._navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter() { Sync = true });
        }

        /// <summary>
        /// ExternalIds follow the order of CourierTasks, and the multi-option question list is
        /// empty.
        /// </summary>
        public SurveyAnswers GetPositiveSurveyAnswers() =>
            new SurveyAnswers()
            {
                ExternalIds = CourierTasks.Select((t) => t.ExternalId).ToArray(),
                RatingQuestion = new SurveyRatingQuestion()
                {
                    Id = this._settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                    SelectedValue = this._settingsProvider.GetQuadetroSettings().PositiveRatingId,
                },
                MultiOptionsQuestion = new List<SurveyMultiOptionsQuestion>(),
            };
    }
}
