/*
 * Shows the courier's task list as either deliveries or collections, filtered and sorted by what
 * the user picks on screen. The Tasks property rebuilds the list on every read. It takes tasks
 * from the task data provider, wraps each in a CourierTaskViewModel, filters them through
 * CanAddTask and sorts them by the order chosen for the current view mode. Every filter, order or
 * mode setter, and each sync, clear or matching notification event, raises a change for Tasks so
 * that bound views read it again. ClearNotifications marks as read the notification types that
 * belong to the current mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    public class TaskLogViewModel : FilterScreenBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Starts as Deliveries, because that is the first member of ViewModes and so its default
        /// value.
        /// </summary>
        private ViewModes _viewMode;
        public SearchViewModel Searching { get; private set; }

        private const string TaskOrderStatus = "status";
        private const string TaskOrderWaybill = "waybill";
        private const string TaskOrderConsingeeName = "customer";
        private const string TaskOrderPreferredTime = "preferred time";
        /// <summary>
        /// The delivery sort choices offered to the UI; GetDeliveries switches on these exact
        /// strings.
        /// </summary>
        public string[] TaskOrders { get; private set; } = new string[] { TaskOrderStatus, TaskOrderConsingeeName, TaskOrderWaybill, TaskOrderPreferredTime };
        private string _selectedTaskOrder = TaskOrderStatus;

        private const string CollectionTaskOrderStatus = "status";
        private const string CollectionTaskOrderReadyTime = "ready time";
        private const string CollectionTaskOrderLatestTime = "latest time";
        private const string CollectionTaskOrderConsingeeName = "customer";
        /// <summary>
        /// The collection sort choices, kept apart from the delivery ones so each mode remembers
        /// its own order.
        /// </summary>
        public string[] CollectionTaskOrders { get; private set; } = new string[] { CollectionTaskOrderStatus, CollectionTaskOrderReadyTime, CollectionTaskOrderLatestTime, CollectionTaskOrderConsingeeName };
        private string _collectionSelectedTaskOrder = CollectionTaskOrderStatus;

        private const string GroupAll = "all groups";
        private const string GroupFrt = "FRT";
        private const string GroupDom = "DOM";
        private const string GroupExp = "EXP";
        /// <summary>
        /// Each group entry other than GroupAll is compared with a task's product group or
        /// user-entered group, ignoring case.
        /// </summary>
        public string[] ProductGroupFilters { get; private set; } = new string[] { GroupAll, GroupDom, GroupExp, GroupFrt };
        private string _selectedGroupFilter = GroupAll;

        /// <summary>
        /// These translated labels are both shown to the user and compared by value in
        /// CanAddScheduleTask, so the list and the selection must come from the same keys.
        /// </summary>
        private string FilterSheduledAllTasks = TranslationService.Format("Filter_AnySchedule");
        private string FilterSheduledTasks = TranslationService.Format("Filter_Scheduled");
        private string FilterNonSheduledTasks = TranslationService.Format("Filter_NonScheduled");
        private string _selectedScheduleFilter = TranslationService.Format("Filter_AnySchedule");

        public TaskLogViewModel(IAsyncWebService asyncWebService, ISettingsProvider settingsProvider,
            IUserSession userSession, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider, INotificationService notificationService, ILocationTracker locationTracker, IUserSessionManager userSessionManager, IUnhandledExceptionLogger unhandledExceptionLogger, IMvxNavigationService navigationService)
            : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            _navigationService = navigationService;
            // The handlers below only raise a change for Tasks, so views re-read the list after a
            // clear, a sync or relevant notifications.
            _taskDataProvider.TasksCleared += (TaskDataProvider_TasksCleared);

            notificationService.NotificationsAvailable += NotificationService_NotificationsAvailable;

            taskAutoSync.AutoSyncFinish += (s, e) => RaisePropertyChanged(() => Tasks);
            taskAutoSync.ManualSyncFinish += (s, e) => RaisePropertyChanged(() => Tasks);

            // Search covers both collections and deliveries, whatever the current view mode.
            Searching = new SearchViewModel(_taskDataProvider, provider => provider.GetAllCollections().Concat(provider.GetAllDeliveries()), navigationService);

            ScheduleFilters = new string[] {
                FilterSheduledAllTasks,
                FilterSheduledTasks,
                FilterNonSheduledTasks
            };
        }

        private void NotificationService_NotificationsAvailable(Notification[] notifications)
        {
            // A null array, or notifications of other types, cause no refresh.
            if (notifications != null && notifications.Any(n => n.Type == NotificationType.NewCollection || n.Type == NotificationType.CollectionChanged
                    || n.Type == NotificationType.NewDelivery || n.Type == NotificationType.DeliveryChanged))
            {
                RaisePropertyChanged(() => Tasks);
            }
        }

        private void TaskDataProvider_TasksCleared(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => Tasks);
        }

        /// <summary>
        /// No list is cached: each read builds fresh view models from the provider, so views see
        /// current data after a change notification.
        /// </summary>
        public IEnumerable<CourierTaskViewModel> Tasks
        {
            get
            {
                return GetTasks();
            }
        }

        private IEnumerable<CourierTaskViewModel> GetTasks()
        {
            return ViewMode == ViewModes.Deliveries ? GetDeliveries() : GetCollections();
        }

        private IEnumerable<CourierTaskViewModel> GetCollections()
        {
            // The filter runs before the sort, so only matching tasks are ordered.
            IEnumerable<CourierTaskViewModel> result = _taskDataProvider.GetAllCollections()
                .Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t)).Where(CanAddTask);

            switch (CollectionSelectedTaskOrder)
            {
                case CollectionTaskOrderStatus:
                    // Guid is the final tie-break in every order, so tasks with equal keys keep
                    // the same relative order on every refresh; ToList fixes the result at this
                    // point.
                    result = result.OrderBy(t => t.Model.SyncStatus).ThenBy(t => t.Model.Guid).ToList();
                    break;
                case CollectionTaskOrderLatestTime:
                    result = result.OrderBy(t => t.Model.ActionBefore).ThenBy(t => t.Model.Guid).ToList();
                    break;
                case CollectionTaskOrderReadyTime:
                    result = result.OrderBy(t => t.Model.DueDate).ThenBy(t => t.Model.Guid).ToList();
                    break;
                case CollectionTaskOrderConsingeeName:
                    result = result.OrderBy(t => t.Model.Customer).ThenBy(t => t.Model.Guid).ToList();
                    break;
            }

            return result;
        }

        private IEnumerable<CourierTaskViewModel> GetDeliveries()
        {
            IEnumerable<CourierTaskViewModel> result = _taskDataProvider.GetAllDeliveries()
                .Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t)).Where(CanAddTask);

            // A null or unknown order matches no case, and the filtered sequence is then returned
            // unsorted and still lazy.
            switch (SelectedTaskOrder)
            {
                case TaskOrderStatus:
                    result = result.OrderBy(t => t.Model.SyncStatus)
                        .ThenBy(t => t.Model.DeliveryDetails.Hawb)
                        .ThenBy(t => t.Model.Guid)
                        .ToList();
                    break;
                case TaskOrderConsingeeName:
                    result = result.OrderBy(t => t.Model.Customer)
                        .ThenBy(t => t.Model.DeliveryDetails.Hawb)
                        .ThenBy(t => t.Model.Guid)
                        .ToList();
                    break;
                case TaskOrderWaybill:
                    result = result.OrderBy(t => t.Model.DeliveryDetails.Hawb)
                        .ThenBy(t => t.Model.Guid)
                        .ToList();
                    break;
                case TaskOrderPreferredTime:
                    // Sorting on !HasValue puts tasks that have a preferred time first (false
                    // sorts before true), earliest time first. Example: times 14:00, none, 09:00
                    // come out as 09:00, 14:00, none.
                    result = result.OrderBy(t => !t.Model.PrefTimeFrom.HasValue)
                        .ThenBy(t => t.Model.PrefTimeFrom)
                        .ThenBy(t => t.Model.Guid)
                        .ToList();
                    break;
            }

            return result;
        }

        protected override bool CanAddTask(CourierTaskViewModel task)
        {
            // Appointment collections are checked against the schedule filter and the base filter
            // only; the product group filter does not apply to them.
            if (task.Model.Type == CourierTaskType.CollectionByAppointment)
            {
                return CanAddScheduleTask(task) && base.CanAddTask(task);
            }

            if (base.CanAddTask(task))
            {
                // Example: with filter "DOM", a task whose ProductGroup is "dom" or whose
                // UserEnteredGroup is "Dom" passes; a task with neither group set fails because
                // the null comparisons are false.
                if (SelectedGroupFilter == GroupAll)
                    return true;

                return string.Equals(SelectedGroupFilter, task.Model.DeliveryDetails?.ProductGroup,
                        StringComparison.OrdinalIgnoreCase) 
                    || string.Equals(SelectedGroupFilter, task.Model.UserEnteredGroup,
                        StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        private bool CanAddScheduleTask(CourierTaskViewModel task)
        {
            // Any selection other than the two specific labels, including the "any schedule" one,
            // lets every appointment task through.
            if (SelectedScheduleFilter == FilterSheduledTasks)
            {
                return task.Model.Properties == CourierTaskProperties.Scheduled;
            }
            else if (SelectedScheduleFilter == FilterNonSheduledTasks)
            {
                return task.Model.Properties == CourierTaskProperties.None;
            }
            return true;
        }

        protected override void OnSelectedTaskFilterChange()
        {
            // Refreshes the list before the base class handles the filter change.
            RaisePropertyChanged(() => Tasks);
            base.OnSelectedTaskFilterChange();
        }

        public ViewModes ViewMode
        {
            get { return _viewMode; }
            set
            {
                // Changing mode resets the group filter and clears the delivery order; the
                // collection order is kept. Each reset raises its own Tasks change before the
                // final one.
                SetProperty(ref _viewMode, value);
                SelectedGroupFilter = GroupAll;
                SelectedTaskOrder = null;
                RaisePropertyChanged(() => Tasks);
            }
        }

        public string SelectedTaskOrder
        {
            get { return _selectedTaskOrder; }
            set
            {
                // No equality check, so setting the same value still raises both notifications and
                // rebuilds the list.
                _selectedTaskOrder = value;
                RaisePropertyChanged(() => SelectedTaskOrder);
                RaisePropertyChanged(() => Tasks);
            }
        }

        public string CollectionSelectedTaskOrder
        {
            get { return _collectionSelectedTaskOrder; }
            set
            {
                _collectionSelectedTaskOrder = value;
                RaisePropertyChanged(() => CollectionSelectedTaskOrder);
                RaisePropertyChanged(() => Tasks);
            }
        }

        public string SelectedGroupFilter
        {
            get { return _selectedGroupFilter; }
            set
            {
                _selectedGroupFilter = value;
                RaisePropertyChanged(() => Tasks);
                RaisePropertyChanged(() => SelectedGroupFilter);
            }
        }

        public string[] ScheduleFilters { get; private set; }

        public string SelectedScheduleFilter
        {
            get => _selectedScheduleFilter;
            set
            {
                _selectedScheduleFilter = value;
                RaisePropertyChanged(() => Tasks);
                RaisePropertyChanged(() => SelectedScheduleFilter);
            }
        }

        /// <summary>
        /// Called when the page viewed and we need to clear notifications
        /// </summary>
        public void ClearNotifications()
        {
            // Other mode values mark nothing as read.
            if (ViewMode == ViewModes.Collections)
            {
                _notificationService.MarkAsRead(NotificationType.NewCollection);
                _notificationService.MarkAsRead(NotificationType.CollectionChanged);
            }
            else if (ViewMode == ViewModes.Deliveries)
            {
                _notificationService.MarkAsRead(NotificationType.NewDelivery);
                _notificationService.MarkAsRead(NotificationType.DeliveryChanged);
            }
        }
        public enum ViewModes
        {
            Deliveries,
            Collections
        }
    }
}
