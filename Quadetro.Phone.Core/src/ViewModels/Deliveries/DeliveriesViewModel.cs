/*
 * Shows the courier's deliveries as a filtered, sorted list of task view models and keeps that
 * list current. LoadTasks rebuilds the list from scratch: it reads every delivery, keeps those
 * passing the base filter and the chosen product group, orders them by the chosen sort label, and
 * raises Tasks. It runs on preparation, whenever the group, order or task filter changes, and
 * after manual or automatic syncs; the automatic sync start and end also drive IsBusy. The
 * constructor subscribes to the sync events, and ViewDestroy removes those subscriptions when the
 * view finishes.
 */
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ViewModels.DataTemplate;

using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Navigation;
using Logging = Quadetro.Phone.ServiceLayers.Logging.Logging;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    public sealed class DeliveriesViewModel : FilterScreenBase
    {
        private readonly IMessageBoxService _messageBoxService;

        private readonly ITaskDataProvider _taskDataProvider;

        private readonly ITaskAutoSync _taskAutoSync;

        private readonly ISettingsProvider _settingsProvider;

        private readonly IUserSession _userSession;

        private readonly IValidator _validator;

        private readonly IAnalytics _analytics;

        private readonly IMyRoute _myRoute;

        /// <summary>
        /// Used when reporting a failed sync in SyncAsync.
        /// </summary>
        private readonly ILogger _logger = Logging.Get(typeof(DeliveriesViewModel));

        private readonly IDeviceInfo _deviceInfo;

        private readonly IUnhandledExceptionLogger _unhandledExceptionLogger;

        private readonly IMvxNavigationService _navigationService;

        

        public INotificationService NotificationService { get; private set; }

        public SearchViewModel Searching { get; private set; }

        public NotificationsViewModel Notifications { get; private set; }

        /// <summary>
        /// Translated labels are resolved once per type. LoadTasks picks the sort by comparing
        /// SelectedTaskOrder with these strings, so the first branch whose label matches wins.
        /// </summary>
        private static readonly string TaskOrderStatus = TranslationService.Format("Filter_Status");
        private static readonly string TaskOrderWaybill = TranslationService.Format("Filter_Waybill");
        private static readonly string TaskOrderConsingeeName = TranslationService.Format("Filter_Customer");
        private static readonly string TaskOrderPreferredTime = TranslationService.Format("Filter_PreferredTime");
        
        /// <summary>
        /// GroupAll turns group filtering off. The other labels are compared with task groups in
        /// CanAddGroup.
        /// </summary>
        private static readonly string GroupAll = TranslationService.Format("Filter_AllGroups");
        private static readonly string GroupFrt = TranslationService.Format("Filter_FRT");
        private static readonly string GroupDom = TranslationService.Format("Filter_DOM");
        private static readonly string GroupExp = TranslationService.Format("Filter_EXP");

        /// <summary>
        /// The array order is the order the sort choices are offered in; status is the initial
        /// choice.
        /// </summary>
        private readonly string[] _taskOrders = new[] { TaskOrderStatus, TaskOrderConsingeeName, TaskOrderWaybill, TaskOrderPreferredTime };
        private string _selectedTaskOrder = TaskOrderStatus;

        public DeliveriesViewModel(
            IAsyncWebService asyncWebService,
            ISettingsProvider settingsProvider,
            IUserSession userSession,
            IMessageBoxService messageBoxService,
            ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider,
            INotificationService notificationService,
            IDeviceInfo deviceInfo,
            IValidator validator,
            IAnalytics analytics,
            IMyRoute myRoute,
            ILocationTracker locationTracker,
            IUserSessionManager userSessionManager,
            IUnhandledExceptionLogger unhandledExceptionLogger,
            IMvxNavigationService navigationService)
            : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _deviceInfo = deviceInfo;

            _messageBoxService = messageBoxService;
            _taskDataProvider = taskDataProvider;
            _taskAutoSync = taskAutoSync;
            _settingsProvider = settingsProvider;
            _userSession = userSession;
            _validator = validator;
            _analytics = analytics;
            _myRoute = myRoute;
            _unhandledExceptionLogger = unhandledExceptionLogger;

            // These handlers reload the list or toggle IsBusy. ViewDestroy removes them only when
            // the view is finishing.
            _taskAutoSync.ManualSyncFinish += OnManualSyncFinish;

            _taskAutoSync.AutoSyncStart += OnAutoSyncStart;
            _taskAutoSync.AutoSyncFinish += OnAutoSyncFinish;

            NotificationService = notificationService;
            _navigationService = navigationService;


            // The field is set directly rather than through SelectedGroupFilter, because the
            // property setter would trigger LoadTasks during construction.
            GroupFilters = new[] { GroupAll, GroupDom, GroupExp, GroupFrt };
            _selectedGroupFilter = GroupAll;

            // The search child gets a delegate that queries all deliveries, so it searches the
            // same source this list uses.
            Searching = new SearchViewModel(taskDataProvider, provider => provider.GetAllDeliveries(), navigationService);
            // The notifications child is built from the same service instances passed to this view
            // model.
            Notifications = new NotificationsViewModel(
                    asyncWebService,
                    settingsProvider,
                    userSession,
                    messageBoxService,
                    taskAutoSync,
                    taskDataProvider,
                    notificationService,
                    locationTracker,
                    userSessionManager,
                    unhandledExceptionLogger,
                    navigationService
                );
        }

        /// <summary>
        /// Casts the parameter, so any other type throws InvalidCastException. A null parameter
        /// passes through, and Init1 handles it with the null-conditional check.
        /// </summary>
        public override void Prepare(object parameters)
        {
            Init1((CourierTaskParameter)parameters);
        }

        /// <summary>
        /// Only loads tasks and ignores its parameter.
        /// </summary>
        public void Init(CourierTaskParameter parameters)
        {
            LoadTasks();
        }

        /// <summary>
        /// Notifications are marked read on every device type except Moovit. A sync starts only
        /// when the parameter asks for one and the base CanSync allows it, and it runs after the
        /// list has already been loaded once.
        /// </summary>
        public void Init1(CourierTaskParameter parameters)
        {
            if (_deviceInfo.DeviceType != DeviceType.Moovit)
            {
                NotificationService.MarkAsRead(NotificationType.Deliveries);
                NotificationService.MarkAsRead(NotificationType.DomPene);
            }

            LoadTasks();
            
            if (parameters?.Sync == true && CanSync)
            {
                Sync.Execute(true);
            }
        }

        private void TaskAutoSyncIsSyncingChanged(object sender, EventArgs e)
        {

        }

        private void OnManualSyncFinish(object sender, EventArgs args)
        {
            LoadTasks();
        }

        /// <summary>
        /// The busy flag is set while an automatic sync runs. OnAutoSyncFinish clears it and
        /// reloads the list.
        /// </summary>
        private void OnAutoSyncStart(object sender, EventArgs args)
        {
            IsBusy = true;
        }

        private void OnAutoSyncFinish(object sender, EventArgs args)
        {
            IsBusy = false;
            LoadTasks();
        }

        /// <summary>
        /// When the view is not finishing, the subscriptions are kept so the list still refreshes
        /// after syncs.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            if (viewFinishing)
            {
                _taskAutoSync.ManualSyncFinish -= OnManualSyncFinish;
                _taskAutoSync.AutoSyncStart -= OnAutoSyncStart;
                _taskAutoSync.AutoSyncFinish -= OnAutoSyncFinish;
            }
            base.ViewDestroy(viewFinishing);
        }

        /// <summary>
        /// Already on the deliveries screen, so navigating to it from here is disabled.
        /// </summary>
        protected override bool CanGoToDeliveries => false;

        public string[] GroupFilters { get; private set; }

        private string _selectedGroupFilter;
        public string SelectedGroupFilter
        {
            get { return _selectedGroupFilter; }
            // There is no equality check, so assigning the current value still raises the change
            // and reloads the list.
            set
            {
                _selectedGroupFilter = value;
                RaisePropertyChanged(() => SelectedGroupFilter);
                OnSelectedGroupFilterChange();
            }
        }

        private void OnSelectedGroupFilterChange()
        {
            LoadTasks();
        }

        /// <summary>
        /// A task is kept only if it passes both the base filter and the group filter.
        /// </summary>
        protected override bool CanAddTask(CourierTaskViewModel task)
        {
            return base.CanAddTask(task) && CanAddGroup(task);
        }
        /// <summary>
        /// Matches the selected label case-insensitively against either the product group or the
        /// user-entered group. For example, filter "DOM" keeps a task whose user-entered group is
        /// "dom" even when its product group differs.
        /// </summary>
        private bool CanAddGroup(CourierTaskViewModel task)
        {
            if (SelectedGroupFilter == GroupAll)
            {
                return true;
            }

            return string.Equals(SelectedGroupFilter, task.Model.DeliveryDetails.ProductGroup, StringComparison.OrdinalIgnoreCase)
                || string.Equals(SelectedGroupFilter, task.Model.UserEnteredGroup, StringComparison.OrdinalIgnoreCase);
        }
        

        #region Tasks
        private string _barcode;
        private int _scanCount;
        private bool _displayedMixedGroupWarning;

        /// <summary>
        /// Like SelectedGroupFilter, every assignment reloads the list, even when the value is
        /// unchanged.
        /// </summary>
        public string SelectedTaskOrder
        {
            get
            {
                return _selectedTaskOrder;
            }

            set
            {
                _selectedTaskOrder = value;
                RaisePropertyChanged("SelectedTaskOrder");
                LoadTasks();
            }
        }

        private IList<CourierTaskViewModel> _tasks;

        /// <summary>
        /// Wraps each delivery in a new CourierTaskViewModel before filtering, so each reload
        /// replaces every item. If the order label matches no branch, the provider's order is kept.
        /// </summary>
        private void LoadTasks()
        {
            _tasks = _taskDataProvider.GetAllDeliveries()
                .Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t))
                .Where(CanAddTask)
                .ToList();

            if (SelectedTaskOrder == TaskOrderStatus)
            {
                // The numeric SyncStatus value sorts first. Waybill and then Guid break ties so
                // equal statuses get a fixed order.
                _tasks = _tasks
                    .OrderBy(t => (int)t.Model.SyncStatus)
                    .ThenBy(t => t.Model.DeliveryDetails.Hawb)
                    .ThenBy(t => t.Model.Guid)
                    .ToList();
            }
            else if (SelectedTaskOrder == TaskOrderConsingeeName)
            {
                _tasks = _tasks
                    .OrderBy(t => t.Model.Customer)
                    .ThenBy(t => t.Model.DeliveryDetails.Hawb)
                    .ThenBy(t => t.Model.Guid)
                    .ToList();
            }
            else if (SelectedTaskOrder == TaskOrderWaybill)
            {
                _tasks = _tasks
                    .OrderBy(t => t.Model.DeliveryDetails.Hawb)
                    .ThenBy(t => t.Model.Guid)
                    .ToList();
            }
            else if (SelectedTaskOrder == TaskOrderPreferredTime)
            {
                // False sorts before true, so tasks with a preferred start time come first,
                // earliest first, and tasks without one go to the end.
                _tasks = _tasks
                    .OrderBy(t => t.Model.PrefTimeFrom == null)
                    .ThenBy(t => t.Model.PrefTimeFrom)
                    .ThenBy(t => t.Model.Guid)
                    .ToList();
            }

            // Tasks is only replaced as a whole, so this single notification refreshes the bound
            // list.
            RaisePropertyChanged(() => Tasks);
        }

        public IEnumerable<string> TaskOrders
        {
            get { return _taskOrders; }
        }

        public IList<CourierTaskViewModel> Tasks
        {
            get { return _tasks; }
        }

        /// <summary>
        /// Queries the provider on every read and applies neither filtering nor sorting.
        /// </summary>
        public IEnumerable<CourierTask> TasksSource { get { return _taskDataProvider.GetAllDeliveries(); } }

        private bool _isSearching;

        public bool IsSearching
        {
            get
            {
                return _isSearching;
            }
            set
            {
                _isSearching = value;
                RaisePropertyChanged("IsSearching");
            }
        }

        public string Barcode
        {
            get
            {
                return _barcode;
            }
            set
            {
                _barcode = value;
                RaisePropertyChanged("Barcode");
            }
        }

        /// <summary>
        /// The base class handles the filter change first, then the list is rebuilt with the new
        /// filter.
        /// </summary>
        protected override void OnSelectedTaskFilterChange()
        {
            base.OnSelectedTaskFilterChange();
            LoadTasks();
        }

        #endregion

        #region Public Methods

        public void ToggleSearch()
        {
            IsSearching = !IsSearching;
        }

        /// <summary>
        /// Runs fire-and-forget. Any exception is caught and reported with a translated message.
        /// IsBusy is cleared in finally whether the sync succeeds or fails, and the list reloads
        /// only after a successful sync.
        /// </summary>
        public async void SyncAsync(bool forceImageSync)
        {
            try
            {
                IsBusy = true;
                await _taskAutoSync.Sync(true, forceImageSync);
                LoadTasks();
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Deliveries_ErrorSyncing"));
            }
            finally
            {
                IsBusy = false;
            }
        }

         /// <summary>
         /// Opens the delivery details screen for the given task.
         /// </summary>
         public async void ShowTask(CourierTask task)
        {
            await _navigationService.Navigate<DeliveryDetailsViewModel, object>(CourierTaskParameter.From(task));
            
        }
        public async void GoToMainPanorama()
        {
            await _navigationService.Navigate<MainPanoramaViewModel>();

        }


        /// <summary>
        /// True when the route reports at least one started task.
        /// </summary>
        public bool RouteHasStartedTask { get { return _myRoute.StartedTasks.Any(); } }
        #endregion

    }


}
