/*
 * Shows the courier's pickup tasks as a filtered and sorted list. LoadTasks reads every collection
 * from the task data provider, wraps each one in a CourierTaskViewModel, keeps those that pass
 * both the base filter and the schedule filter, sorts them by the selected order and raises Tasks.
 * The schedule filter, the sort order, the base filter, sync completion and the end of auto-sync
 * all lead back to LoadTasks. Prepare hands the navigation parameter to Init1, which loads the
 * list before it looks for a task to scroll to or starts a sync. The auto-sync handlers are
 * attached in the constructor and detached in ViewDestroy.
 */
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Commands;
using System.Windows.Input;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    /// <summary>
    /// Pickup list screen. The list is rebuilt from the provider whenever the filter, the sort
    /// order, sync or the auto-sync finish changes.
    /// </summary>
    public class CollectionsViewModel : FilterScreenBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IDeviceInfo _deviceInfo;
       
        
        /// <summary>
        /// Set from the parameter in Init1 only when a parameter is given, and raises no change
        /// notification because it is a plain field.
        /// </summary>
        public bool FromNewCollection;
        private string[] _taskOrders;
        /// <summary>
        /// Replaced as a whole list on each load rather than changed in place, so the view learns
        /// of it through the Tasks notification at the end of LoadTasks.
        /// </summary>
        private IList<CourierTaskViewModel> _tasks;
        private bool _isSearching;
        private string _selectedScheduleFilter;
        private readonly IMvxNavigationService _navigationService;
        private readonly ITaskAutoSync _taskAutoSync;

        /// <summary>
        /// Set only in Init1, when a loaded task's Guid matches the parameter's Task, and raises no
        /// change notification, so it is only seen if read after Init1 has run.
        /// </summary>
        public CourierTaskViewModel ScrollToTask { get; private set; }


        /// <summary>
        /// Given a lambda that returns every collection from the provider, not the filtered and
        /// sorted Tasks list built here.
        /// </summary>
        public SearchViewModel Searching { get; private set; }

        public INotificationService NotificationService { get; private set; }
        /// <summary>
        /// A separate NotificationsViewModel built in the constructor from the same dependencies
        /// this screen receives.
        /// </summary>
        public NotificationsViewModel Notifications { get; private set; }
        /// <summary>
        /// The sort and filter options are compared against these translated strings. This means
        /// the selected value must be one of these exact instances, or equal text.
        /// </summary>
        private string TaskOrderStatus = TranslationService.Format("Order_Status");
        private string TaskOrderReadyTime = TranslationService.Format("Order_ReadyTime");
        private string TaskOrderLatestTime = TranslationService.Format("Order_LatestTime");
        private string TaskOrderConsingeeName = TranslationService.Format("Order_Customer");

        private string FilterSheduledAllTasks = TranslationService.Format("Filter_AnySchedule");
        private string FilterSheduledTasks = TranslationService.Format("Filter_Scheduled");
        private string FilterNonSheduledTasks = TranslationService.Format("Filter_NonScheduled");

        /// <summary>
        /// Starts with the same text as TaskOrderStatus but is a separate Format call, so it
        /// matches only because LoadTasks compares with Equals, which compares text. The first load
        /// is therefore sorted by status.
        /// </summary>
        private string _selectedTaskOrder = TranslationService.Format("Order_Status");

        public CollectionsViewModel(IAsyncWebService asyncWebService, ISettingsProvider settingsProvider, IUserSession userSession, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync, ITaskDataProvider taskDataProvider, INotificationService notificationService, IDeviceInfo deviceInfo, ILocationTracker locationTracker, IUserSessionManager userSessionManager, IUnhandledExceptionLogger unhandledExceptionLogger,IMvxNavigationService navigationService) : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger,navigationService)
        {
            _deviceInfo = deviceInfo;
            _taskDataProvider = taskDataProvider;
            _navigationService = navigationService;
            // The order of this array is the order of the sort choices shown to the user.
            _taskOrders = new[] { TaskOrderStatus, TaskOrderReadyTime, TaskOrderLatestTime, TaskOrderConsingeeName };

            // These handlers stay subscribed to the injected auto-sync until the view is destroyed.
            _taskAutoSync = taskAutoSync;
            taskAutoSync.AutoSyncStart += OnAutoSyncStart;
            taskAutoSync.AutoSyncFinish += OnAutoSyncFinish;

            Searching = new SearchViewModel(
                taskDataProvider,
                provider => provider.GetAllCollections(), _navigationService);

            this.NotificationService = notificationService;

            // The schedule options are shown in this order. The default is set on the field rather
            // than the property, because the property setter calls LoadTasks.
            SheduleFilters = new[] { FilterSheduledAllTasks, FilterSheduledTasks, FilterNonSheduledTasks};
            _selectedScheduleFilter = FilterSheduledAllTasks;

            Notifications = new NotificationsViewModel(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService);
        }

        private void OnAutoSyncStart(object sender, EventArgs args)
        {
            // Stays true until OnAutoSyncFinish clears it.
            this.IsBusy = true;
        }

        private void OnAutoSyncFinish(object sender, EventArgs args)
        {
            IsBusy = false;
            // Rebuilds the list so it shows what the provider returns after the sync.
            LoadTasks();
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // When the view is not finishing, both handlers stay attached, and this view model
            // keeps reacting to auto-sync.
            if (viewFinishing)
            {
                _taskAutoSync.AutoSyncStart -= OnAutoSyncStart;
                _taskAutoSync.AutoSyncFinish -= OnAutoSyncFinish;
            }
            base.ViewDestroy(viewFinishing);
        }

        public override void Prepare(object parameters)
        {
            // Casts without a type check. A null parameter passes through the cast and is handled
            // in Init1.
            Init1((CourierTaskParameter)parameters);
        }

        /// <summary>
        /// Only loads the list. Prepare calls Init1, not this method, so none of Init1's
        /// notification, scroll or sync steps run here.
        /// </summary>
        public void Init(CourierTaskParameter parameter)
        {
            LoadTasks();
        }
        
        public void Init1(CourierTaskParameter parameter)
        {
            // On phones, opening this list marks DRS and pickup notifications as read. Tablets
            // leave them unread.
            if (_deviceInfo.DeviceType != DeviceType.Tablet)
            {
                this.NotificationService.MarkAsRead(NotificationType.DRS);
                this.NotificationService.MarkAsRead(NotificationType.Pickups);
            }

            LoadTasks();

            if (parameter != null)
            {
                // LoadTasks must run first so that the task to scroll to can be found.
                var task = Tasks.FirstOrDefault(t => t.Model.Guid == parameter.Task);
                if (task != null)
                {
                    ScrollToTask = task;
                }

                // A sync runs only when the caller asked for one and CanSync allows it at this
                // point.
                if (parameter.Sync && this.CanSync)
                {
                    this.Sync.Execute(null);
                }

                // When no parameter is given, the field keeps its earlier value, false by default.
                this.FromNewCollection = parameter.FromNewCollection;
            }
        }
         
        /// <summary>
        /// This screen reports false for the base class's CanGoToCollections.
        /// </summary>
        protected override bool CanGoToCollections { get { return false; } }
         
        public string[] SheduleFilters { get; private set; }
        public string SelectedScheduleFilter
        {
            get
            {
                return _selectedScheduleFilter;
            }
            set
            {
                // The setter does not compare with the old value, so assigning the same filter
                // still raises the change and reloads the list.
                _selectedScheduleFilter = value;
                RaisePropertyChanged(() => SelectedScheduleFilter);
                OnSelectedSheduleFilterChange();
            }
        }
        
        private void OnSelectedSheduleFilterChange()
        {
            LoadTasks();
        }

        protected override bool CanAddTask(CourierTaskViewModel task)
        {
            // A task is listed only when the base filter and the schedule filter both accept it.
            return base.CanAddTask(task) && CanAddScheduleTask(task);
        }

        private bool CanAddScheduleTask(CourierTaskViewModel task)
        {
            // The == operator on strings compares text, so any value with the same text as a
            // filter option selects it.
            if (SelectedScheduleFilter == FilterSheduledTasks)
            {
                // Scheduled means DRTS and non-scheduled means ASAP. Tasks with any other property
                // show only under the any-schedule option.
                return task.Model.Properties == CourierTaskProperties.DRTS;
            }
            else if (SelectedScheduleFilter == FilterNonSheduledTasks)
            {
                return task.Model.Properties == CourierTaskProperties.ASAP;
            }
            return true;
        }

        public IList<CourierTaskViewModel> Tasks => _tasks;

        /// <summary>
        /// Holds every collection before filtering. The setter is public, but LoadTasks overwrites
        /// the list on every load.
        /// </summary>
        public IList<CourierTaskViewModel> AllTasks { get; set; }

        public string SelectedTaskOrder
        {
            get
            {
                return _selectedTaskOrder;
            }
            set
            {
                _selectedTaskOrder = value;
                this.RaisePropertyChanged(() => SelectedTaskOrder);
                // As with the schedule filter, any assignment reloads, even of the current value.
                LoadTasks();
            }
        }
        
        public IEnumerable<string> TaskOrders => _taskOrders;

        public IEnumerable<CourierTask> TasksSource
        {
            get
            {
                // Each read asks the provider again, so LoadTasks gets the provider's current
                // collections every time.
                return _taskDataProvider.GetAllCollections();
            }
        }

        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                _isSearching = value;
                this.RaisePropertyChanged(nameof(IsSearching));
            }
        }

        /// <summary>
        /// Callers cannot await this async void method, so they go on before navigation completes.
        /// </summary>
        public async void New()
        {
            await _navigationService.Navigate<NewCollectionViewModel>();
        }

        public void ToggleSearch()
        {
            IsSearching = !IsSearching;
        }

        protected override void OnSyncComplete(bool isManual)
        {
            // The isManual value is not passed on; the base always receives false.
            base.OnSyncComplete(false);

            LoadTasks();
        }

        protected override void OnSelectedTaskFilterChange()
        {
            base.OnSelectedTaskFilterChange();

            LoadTasks();
        }

        private void LoadTasks()
        {
            // Builds fresh view models every time, so any selection or scroll references to
            // earlier items become stale.
            this.AllTasks = TasksSource.Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t, null)).ToList();
            // CanAddTask is this class's override, so the schedule filter is applied here together
            // with the base filter.
            _tasks = this.AllTasks.Where(this.CanAddTask).ToList();

            

            // A null SelectedTaskOrder throws here. Each sort breaks ties by Guid so the order
            // stays stable between reloads. An unrecognised order leaves the list in filter order.
            if (SelectedTaskOrder.Equals(TaskOrderStatus))
            {
                // For example, two tasks with the same SyncStatus are placed in ascending order of
                // their Guid.
                _tasks = _tasks.OrderBy(t => t.Model.SyncStatus).ThenBy(t => t.Model.Guid).ToList();
            }
            else if (SelectedTaskOrder.Equals(TaskOrderLatestTime))
            {
                // Sorts by ActionBefore, so the task with the earliest latest-time comes first.
                _tasks = _tasks.OrderBy(t => t.Model.ActionBefore).ThenBy(t => t.Model.Guid).ToList();
            }
            else if (SelectedTaskOrder.Equals(TaskOrderReadyTime))
            {
                // The ready-time option sorts by DueDate.
                _tasks = _tasks.OrderBy(t => t.Model.DueDate).ThenBy(t => t.Model.Guid).ToList();
            }
            else if (SelectedTaskOrder.Equals(TaskOrderConsingeeName))
            {
                // The customer option sorts on Customer with the default comparer for its type.
                _tasks = _tasks.OrderBy(t => t.Model.Customer).ThenBy(t => t.Model.Guid).ToList();
            }
            // Raised once, after both filtering and sorting, so bindings never see the unsorted
            // list.
            RaisePropertyChanged(() => Tasks);
            
        }
        public async void ShowTask(CourierTask task)
        {
           

            // Opens the detail screen with a parameter built from the chosen task.
            await _navigationService.Navigate<CollectionDetailsViewModel,object>( CourierTaskParameter.From(task));
        }

        public async void GoToMainPanorama()
        {
            await _navigationService.Navigate<MainPanoramaViewModel>();
        }
    }
}
