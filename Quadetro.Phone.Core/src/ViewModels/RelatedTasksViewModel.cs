using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.TaskData;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    /// <summary>
    /// Builds the list of open tasks that share a recipient with an opened task, so they can be
    /// accepted or skipped as a group through TasksAccepted and TasksSkipped.
    /// </summary>
    public class RelatedTasksViewModel : TasksViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        /// <summary>
        /// Mobile and Phone pairs already looked up. A later lookup for the same pair returns early
        /// when shouldCheckConsignees is true. Only ResetSkippedConsignees clears the list.
        /// </summary>
        private readonly List<Tuple<string, string>> _checkedConsignees = new List<Tuple<string, string>>();
        public event EventHandler<IEnumerable<CourierTask>> TasksAccepted;
        public event EventHandler TasksSkipped;
        private ObservableCollection<RelatedTaskViewModel> _relatedTasks;
        private readonly IMvxNavigationService _navigationService;
        private bool _relatedTasksUpdated;
        private readonly Func<RelatedTaskViewModel, bool> _filterPredicate;
        private readonly IMyRoute _myRoute;

        /// <summary>
        /// Passes a predicate that accepts every match, so no related task is filtered out. The
        /// assignments in this body repeat those already made by the chained constructor.
        /// </summary>
        public RelatedTasksViewModel(ITaskDataProvider taskDataProvider, IMyRoute myRoute, IMvxNavigationService navigationService)
            : this(taskDataProvider, t => true, myRoute, navigationService)
        {
            _myRoute = myRoute;
            _navigationService = navigationService;
        }

        public RelatedTasksViewModel(ITaskDataProvider taskDataProvider, Func<RelatedTaskViewModel, bool> predicateFunc, IMyRoute myRoute, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _filterPredicate = predicateFunc;
            _myRoute = myRoute;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Find and build the related tasks list that are from the same consignee.
        /// </summary>
        /// <param name="taskToLookup">The task that we want to search related tasks for.</param>
        /// <param name="onlySameTaskType">Whether to only show related tasks for the same task type.</param>
        /// <param name="shouldCheckConsignees">Whether to ignore the skipped consignees.</param>
        /// <param name="shouldRaiseRelatedTasksUpdated">Whether to mark the related tasks as updated
        /// (see <see cref="HasUpdatedRelatedTasks"/>) when this function is called.</param>
        public void LookupForTask(CourierTask taskToLookup, bool onlySameTaskType, bool shouldCheckConsignees = true,
            bool shouldRaiseRelatedTasksUpdated = true)
        {
            // Collection tasks never get a lookup, and RelatedTasks keeps its previous value.
            if (taskToLookup.Type == CourierTaskType.Collection) return;
            
            // Only lookup if the task is not from the skipped consignees.
            if (_checkedConsignees.Any(c => c.Item1 == taskToLookup.Mobile && c.Item2 == taskToLookup.Phone) &&
                shouldCheckConsignees)
                return;

            // With onlySameTaskType only the list of the lookup task's type is used. Otherwise all
            // collections come first, followed by all deliveries.
            IEnumerable<CourierTask> selectedTaskList;
            if (onlySameTaskType && taskToLookup.Type == CourierTaskType.Collection)
                selectedTaskList = _taskDataProvider.GetAllCollections();
            else if (onlySameTaskType && taskToLookup.Type == CourierTaskType.Delivery)
                selectedTaskList = _taskDataProvider.GetAllDeliveries();
            else
                selectedTaskList = _taskDataProvider.GetAllCollections().Concat(_taskDataProvider.GetAllDeliveries());

            // A candidate must be editable, must not be the lookup task itself (reference
            // comparison), must not be started on the route, and must have no shipment in product
            // group "FRT". Null Shipments counts as having no shipments. It matches on equal
            // Mobile or equal Phone, but only where the lookup task's value has at least 5
            // characters. So a Phone of "123" never matches, and neither does an empty one.
            var lookupResults = selectedTaskList.Where(task =>
                                                        task.IsEditable && task != taskToLookup &&
                                                        !IsTaskStarted(task) &&
                                                        !(task.Shipments?.Any(s => s.ProductGroup == "FRT") ?? false)).
                                Where(task => ((task.Mobile == taskToLookup.Mobile &&
                                                !string.IsNullOrEmpty(taskToLookup.Mobile) &&
                                                taskToLookup.Mobile.Length >= 5) ||
                                               (task.Phone == taskToLookup.Phone &&
                                                !string.IsNullOrEmpty(taskToLookup.Phone) &&
                                                taskToLookup.Phone.Length >= 5)
                                              )).
                                Select(task => new RelatedTaskViewModel(task, DeleteTask));

            // Set before assigning RelatedTasks, because the setter raises HasUpdatedRelatedTasks,
            // which reads this flag.
            _relatedTasksUpdated = shouldRaiseRelatedTasksUpdated;
            // The query is deferred and runs here exactly once. The filter predicate is applied
            // after the recipient matching.
            RelatedTasks = new ObservableCollection<RelatedTaskViewModel>(lookupResults.Where(_filterPredicate));
            
            // The pair is recorded even when nothing matched. Only the first lookup for a
            // recipient shows results; later ones are skipped until ResetSkippedConsignees.
            if (shouldCheckConsignees)
                _checkedConsignees.Add(new Tuple<string, string>(taskToLookup.Mobile, taskToLookup.Phone));
        }



        /// <summary>
        /// Find and build the related tasks list that are from the same consignee and the same time slot.
        /// </summary>
        /// <param name="taskToLookup">The task that we want to search related tasks for.</param>
        /// <param name="onlySameTaskType">Whether to only show related tasks for the same task type.</param>
        /// <param name="shouldCheckConsignees">Whether to ignore the skipped consignees.</param>
        /// <param name="shouldRaiseRelatedTasksUpdated">Whether to mark the related tasks as updated
        /// (see <see cref="HasUpdatedRelatedTasks"/>) when this function is called.</param>
        public void LookupForSameTimeSlotTask(CourierTask taskToLookup, bool onlySameTaskType, bool shouldCheckConsignees = true,
            bool shouldRaiseRelatedTasksUpdated = true)
        {
            if (taskToLookup.Type == CourierTaskType.Collection) return;

            // Only lookup if the task is not from the skipped consignees.
            if (_checkedConsignees.Any(c => c.Item1 == taskToLookup.Mobile && c.Item2 == taskToLookup.Phone) &&
                shouldCheckConsignees)
                return;

            IEnumerable<CourierTask> selectedTaskList;
            if (onlySameTaskType && taskToLookup.Type == CourierTaskType.Collection)
                selectedTaskList = _taskDataProvider.GetAllCollections();
            else if (onlySameTaskType && taskToLookup.Type == CourierTaskType.Delivery)
                selectedTaskList = _taskDataProvider.GetAllDeliveries();
            else
                selectedTaskList = _taskDataProvider.GetAllCollections().Concat(_taskDataProvider.GetAllDeliveries());

            // Same rules as LookupForTask, plus the candidate must have an equal TimeSlotId.
            var lookupResults = selectedTaskList.Where(task =>
                                                        task.IsEditable && task != taskToLookup &&
                                                        !IsTaskStarted(task) &&
                                                        task.TimeSlotId == taskToLookup.TimeSlotId &&
                                                        !(task.Shipments?.Any(s => s.ProductGroup == "FRT") ?? false)).
                                Where(task => ((task.Mobile == taskToLookup.Mobile &&
                                                !string.IsNullOrEmpty(taskToLookup.Mobile) &&
                                                taskToLookup.Mobile.Length >= 5) ||
                                               (task.Phone == taskToLookup.Phone &&
                                                !string.IsNullOrEmpty(taskToLookup.Phone) &&
                                                taskToLookup.Phone.Length >= 5)
                                              )).
                                Select(task => new RelatedTaskViewModel(task, DeleteTask));

            // Set before the RelatedTasks setter raises HasUpdatedRelatedTasks.
            _relatedTasksUpdated = shouldRaiseRelatedTasksUpdated;
            RelatedTasks = new ObservableCollection<RelatedTaskViewModel>(lookupResults.Where(_filterPredicate));

            if (shouldCheckConsignees)
                _checkedConsignees.Add(new Tuple<string, string>(taskToLookup.Mobile, taskToLookup.Phone));
        }

        /// <summary>
        /// Check if the task is started.
        /// </summary>
        /// <param name="courierTask">The task to be checked.</param>
        private bool IsTaskStarted(CourierTask courierTask)
        {
            // If StartedTasks is null, every task counts as not started, so none is excluded on
            // that ground.
            if (_myRoute.StartedTasks == null)
            {
                // my route not initialised
                return false;
            }

            // StartedTasks holds groups of tasks. A task counts as started when any group contains
            // it.
            return _myRoute.StartedTasks.Any(t => t.Contains(courierTask));
        }

        /// <summary>
        /// Delete the given task from the list.
        /// </summary>
        /// <param name="taskToDelete">The task to be deleted from the related tasks list.</param>
        public void DeleteTask(RelatedTaskViewModel taskToDelete)
        {
            // Each RelatedTaskViewModel receives this method as its delete callback. Removing the
            // last item counts as skipping the group and raises TasksSkipped.
            RelatedTasks.Remove(taskToDelete);
            RaisePropertyChanged(() => RelatedTaskCount);
            if (RelatedTasks.Count == 0)
                OnTasksSkipped();
            else
                RaisePropertyChanged(() => HasUpdatedRelatedTasks);
        }

        public bool HasRelatedTasks => RelatedTasks != null && RelatedTasks.Any();

        /// <summary>
        /// Reads RelatedTasks.Count, so it needs a lookup to have assigned RelatedTasks first.
        /// </summary>
        public bool HasUpdatedRelatedTasks => _relatedTasksUpdated && RelatedTasks.Count > 0;

        public string RelatedTaskCount
        {
            get
            {
                // A single task uses a text without a count. Any other count, including 0 when the
                // list is unset, uses the plural text.
                if (RelatedTasks?.Count == 1) return TranslationService.Format("Runsheet_RelatedTasksSingle");
                return TranslationService.Format("Runsheet_RelatedTasksPlural", RelatedTasks?.Count ?? 0);
            }
        }

        /// <summary>
        /// Command for accepting all related tasks.
        /// </summary>
        public ICommand AcceptRelatedTasks => new MvxCommand(OnTasksAccepted);

        /// <summary>
        /// Command for skipping related tasks.
        /// </summary>
        public ICommand SkipRelatedTasks => new MvxCommand(OnTasksSkipped);

        /// <summary>
        /// Trigger the <see cref="TasksSkipped"/> event.
        /// </summary>
        private void OnTasksSkipped()
        {
            // Cleared before the event so handlers already see HasUpdatedRelatedTasks as false.
            // The list itself is kept.
            _relatedTasksUpdated = false;
            TasksSkipped?.Invoke(this, EventArgs.Empty);
            RaisePropertyChanged(() => HasUpdatedRelatedTasks);
        }

        /// <summary>
        /// Trigger the <see cref="TasksAccepted"/> event.
        /// </summary>
        private void OnTasksAccepted()
        {
            // Each model is flagged IsAcceptRelated before the event is raised. The event argument
            // is a lazy projection of RelatedTasks, so it reflects the list at the time the
            // handler enumerates it.
            _relatedTasksUpdated = false;
            foreach (var relatedTask in RelatedTasks)
            {
                relatedTask.Model.IsAcceptRelated = true;
            }
            TasksAccepted?.Invoke(this, RelatedTasks.Select(t => t.Model));
            RaisePropertyChanged(() => HasUpdatedRelatedTasks);
        }

        /// <summary>
        /// Reset the consignee skip cache.
        /// </summary>
        public void ResetSkippedConsignees()
        {
            _checkedConsignees.Clear();
        }

        public ObservableCollection<RelatedTaskViewModel> RelatedTasks
        {
            get => _relatedTasks;
            // Every property derived from the list is raised, because a new collection replaces
            // the old one rather than being changed in place.
            private set
            {
                _relatedTasks = value;
                RaisePropertyChanged(() => RelatedTasks);
                RaisePropertyChanged(() => HasRelatedTasks);
                RaisePropertyChanged(() => HasUpdatedRelatedTasks);
                RaisePropertyChanged(() => RelatedTaskCount);
            }
        }
    }
}
