/*
 * Drives the main panorama screen: the constructor subscribes to task-store and auto-sync events,
 * starts auto-sync, builds the route and notifications child view models, registers a
 * push-notification handler, asks for a settings refresh and loads cached next tasks. Pending
 * delivery, collection, new-task and unread-message counts are recomputed in UpdateCounts when
 * tasks are cleared or opened, syncing state changes, a trip closes or a task closes, and each
 * count setter raises change notifications for its derived text. Push notifications are handled on
 * the main thread: they may sync, show a dialog, then flag or close the task matching the payload
 * Guid and refresh the route. Runsheet properties are served by a lazily created runsheets view
 * model, and call logs read after a phone call are posted as history entries.
 */
#region using
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.History;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.Redelivery;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

#endregion

namespace Quadetro.Phone.Core.ViewModels
{
    /// <summary>
    /// IsBusy combines this view model's own busy flag with MyRouteViewModel's, so either one being
    /// busy shows the screen as busy.
    /// </summary>
    public sealed class MainPanoramaViewModel : NavigationViewModelBase
    {
        private const int MaxNotifications = 10;
        /// <summary>
        /// Logger scoped to this type, used by UpdateTaskList, LogException and the async handlers
        /// when they report failures.
        /// </summary>
        private readonly ILogger _logger = Logging.Get(typeof(MainPanoramaViewModel));
        private readonly IUnhandledExceptionLogger _unhandledExceptionLogger;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessagingService _messagingService;
        private readonly ITaskAutoSync _taskAutoSync;
        public readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ILocationTracker _locationTracker;
        private readonly IUserSessionManager _userSessionManager;
        private readonly ITranslationService _translationService;
        private readonly IPhoneServices _phoneServices;
        private readonly IRedeliveryService _redeliveryService;
        private readonly MvvmCross.Navigation.IMvxNavigationService _navigationService;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ITaskDataProvider _taskDataProvider;
        public readonly IUserSession _userSession;

        /// <summary>
        /// Backing fields for the count properties below; set them through the properties so change
        /// notifications for the derived texts are raised.
        /// </summary>
        int deliveriesCount;
        int collectionsCount;
        int _unreadMessagesCount;
        int _newTaskLogCount;
        /// <summary>
        /// Call state set from outside this class: LoadLogsAsync reads isCalling, callNumber and
        /// callCustomer, and the push handler skips its sync and dialog while isPaused is true.
        /// </summary>
        public bool isInCall;
        public bool isPaused;
        public bool isCalling;
        public string callNumber;
        public string callCustomer;
        public string callExternalId;

        /// <summary>
        /// Forwards to the static ClearLocationsHistory, so the value is shared by every instance
        /// rather than held per view model.
        /// </summary>
        public bool ClearHistory
        {
            get { return ClearLocationsHistory; }
            set { ClearLocationsHistory = value; }
        }
        public INotificationService NotificationService { get; private set; }
        public event EventHandler ShowMyRoutePanoramaItem;
        private RunsheetsViewModel _runsheetsViewModel;
        /// <summary>
        /// Static flags read by DoAutoOpenTrip and passed straight to DoOpenTrip.
        /// </summary>
        internal static bool AutoOpenTrip;
        internal static bool ShowOpenTripDlg;
        
        internal static bool ShowRunsheet;
        /// <summary>
        /// Order matters here: the event handlers are attached before _taskAutoSync.Start so the
        /// start and finish of the first auto-sync are observed, and the base class receives the
        /// same services that are also kept in this class's fields.
        /// </summary>
        public MainPanoramaViewModel(ITaskAutoSync taskAutoSync
            , IMessageBoxService messageBoxService
            , IUnhandledExceptionLogger unhandledExceptionLogger
            , IDeviceInfo deviceInfo
            , IUserSession userSession
            , ITaskDataProvider taskDataProvider
            , IMessagingService messagingService
            , INotificationService notificationService
            , IAsyncWebService asyncWebService
            , ISettingsProvider settingsProvider
            , IAnalytics analytics
            , IMyRoute myRoute
            , IPhoneServices phoneServices
            , ILocationTracker locationTracker
            , IUserSessionManager userSessionManager
            , IPushNotificationsService pushNotificationsService,
            ITranslationService translationService,
            IRedeliveryService redeliveryService,
            MvvmCross.Navigation.IMvxNavigationService navigationService)
            : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)

        {
            _unhandledExceptionLogger = unhandledExceptionLogger;
            _deviceInfo = deviceInfo;
            _userSession = userSession;
            _taskDataProvider = taskDataProvider;
            _messagingService = messagingService;
            _taskAutoSync = taskAutoSync;
            _messageBoxService = messageBoxService;
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _locationTracker = locationTracker;
            _userSessionManager = userSessionManager;
            base._unhandledExceptionLogger = unhandledExceptionLogger;
            _translationService = translationService;
            _phoneServices = phoneServices;
            _redeliveryService = redeliveryService;
            _navigationService = navigationService;

            // Both task-store events only recount; the TaskOpened handler is an anonymous
            // delegate, so it cannot be detached later by reference.
            _taskDataProvider.TasksCleared += _taskDataProvider_TasksCleared;
            _taskDataProvider.TaskOpened += delegate { UpdateCounts(); };

            NotificationService = notificationService;

            Notifications = new NotificationsViewModel(asyncWebService, settingsProvider, userSession, messageBoxService
                                                        , taskAutoSync, taskDataProvider, notificationService, locationTracker
                                                        , userSessionManager, unhandledExceptionLogger, navigationService);


            // Any change in syncing state recounts, so the badges follow tasks added or changed by
            // a sync.
            _taskAutoSync.IsSyncingChanged += TaskAutoSyncIsSyncingChanged;

            // Auto-sync start marks the screen busy; the matching finish recounts, reconciles the
            // route through UpdateTaskList and then clears busy, while a manual sync finish only
            // reconciles the route.
            _taskAutoSync.AutoSyncStart += delegate { IsBusy = true; };

            _taskAutoSync.AutoSyncFinish += delegate
            {
                UpdateCounts();
                UpdateTaskList();
                IsBusy = false;
            };

            _taskAutoSync.ManualSyncFinish += delegate
            {
                UpdateTaskList();
            };


            _taskAutoSync.Start();

            MyRouteViewModel = new MyRouteViewModel(myRoute, _taskAutoSync, _taskDataProvider, _messageBoxService, phoneServices
                , _settingsProvider, NotificationService, _deviceInfo, _userSession, _asyncWebService, _locationTracker, _userSessionManager, translationService, _unhandledExceptionLogger, _redeliveryService, _navigationService);

            // IsBusy reads MyRouteViewModel.IsBusy, so a change there must re-raise IsBusy here or
            // bindings would keep the old value.
            MyRouteViewModel.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(MyRouteViewModel.IsBusy))
                {
                    RaisePropertyChanged(() => IsBusy);
                }
            };

            // Every incoming push notification is routed to
            // PushNotificationsService_NotifcationReceived.
            pushNotificationsService.RegisterForNotifications(PushNotificationsService_NotifcationReceived);

            // Not awaited, so the constructor continues while the settings request runs.
            _asyncWebService.GetSettingsAsync(); //Refresh Settings

            // Fills ScannedNextTasks from the stored next-task list; the returned list is not
            // needed here.
            NextTasksInCache();


            // HasUnorderedTasks always returns false, so bindings re-reading it always see false.
            RaisePropertyChanged(() => HasUnorderedTasks);


        }
        /// <summary>
        /// True only when PaymentTypes is present and some value, after trimming and lowercasing,
        /// equals the fixed label lowercased; a value with extra surrounding spaces or different
        /// letter case still matches.
        /// </summary>
        public bool HasGediaGoAirOption()
        {
            if (_settingsProvider.GetQuadetroSettings()?.PaymentTypes != null &&
              _settingsProvider.GetQuadetroSettings().PaymentTypes.Any(r => r.Value.Trim().ToLower().Equals("SoftPOS - Geidea".ToLower())))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The null-conditional chain returns null when the settings or their EntityInformation are
        /// missing, instead of throwing.
        /// </summary>
        public string GetPOSDeviceId()
        {
            return _settingsProvider.GetQuadetroSettings()?.EntityInformation?.MPOSDeviceId;
        }

        /// <summary>
        /// Parameterless preparation only defers to the base; the parameterised overload further
        /// down handles MainPanoramaParameter.
        /// </summary>
        public override void Prepare()
        {
            base.Prepare();

        }
        public bool HasUnorderedTasks
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Runs only after a call was started (isCalling), and only records history when a call log
        /// for callNumber exists and no call-center number is configured. Being async void, callers
        /// cannot await it or see its exceptions.
        /// </summary>
        public async void LoadLogsAsync()
        {

            if (isCalling)
            {

                CallLog lastcall = _phoneServices.GetSpacificCallLog(callNumber);
                if ((lastcall != null) && (string.IsNullOrEmpty(_settingsProvider.GetQuadetroSettings().EntityInformation.CallCenterPhoneNumber)))
                {
                    // The log duration is seconds as text; for example "125" becomes 00:02:05
                    // through the hh:mm:ss format.
                    int CallDuration = int.Parse(lastcall.Duration); //in sec
                    TimeSpan t = TimeSpan.FromSeconds(CallDuration);

                    string callduration = t.ToString(@"hh\:mm\:ss");
                    HistoryCall hc = new HistoryCall();

                    // A positive duration is recorded as answered with no problem code; a zero
                    // duration is recorded as not answered with problem code "L1".
                    if (int.Parse(lastcall.Duration) > 0)
                    {
                        hc.Comment1 = "Call To " + callNumber + ", Duration " + callduration;
                        hc.Comment2 = "Courier Called " + callCustomer + ", Responded";
                        hc.ProblemCode = null;


                    }
                    else
                    {
                        hc.Comment1 = "Call To " + callNumber;
                        hc.Comment2 = "Courier Called " + callCustomer + ", No Response";
                        hc.ProblemCode = "L1";
                    }

                    // The shipment id comes from started tasks on the confirmed route whose
                    // Customer equals callCustomer. With one started group the first match in it
                    // is used; with several, every group is scanned and the last group holding a
                    // match wins.
                    var routeWithTasks = MyRouteViewModel.ConfirmedRouteViewModel?.StartedTasks;
                    if (routeWithTasks != null && routeWithTasks.Count>0)
                    {
                        if (routeWithTasks.Count==1)
                        {

                        
                        CourierTask task = routeWithTasks.First().Model.FirstOrDefault(x => x.Customer == callCustomer);
                        if (task != null)
                        {
                            hc.ShipmentId = task.ExternalId;
                        }
                                                    }
                        else
                        {
                            foreach (var route in routeWithTasks)
                            {
                            CourierTask task = route.Model.FirstOrDefault(x => x.Customer == callCustomer);
                                if (task != null)
                                {
                                    hc.ShipmentId = task.ExternalId;
                                }
                            }
                        }
                      }
                    
                    
                    // Entity code and user name come from the current settings and session;
                    // PiNumber is a fixed value.
                    hc.UpdateEntity = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityCode;
                    hc.PiNumber = "SH515";
                    hc.UserID = _userSession.UserName;

                    // The entry is only posted when a shipment id was found; any exception from
                    // the post is caught and ignored, so isCalling is still reset below.
                    try
                    {
                        if (!string.IsNullOrEmpty(hc.ShipmentId))
                        {
                            await _asyncWebService.AddCallToHistory(hc);

                        }
                    }
                    catch(Exception ex) { }




                }
                // Reset whether or not a history entry was built, so the same call is not
                // processed again on the next invocation.
                isCalling = false;
            }


        }

        /// <summary>
        /// Reconciles the confirmed route with the task store: counts collection and delivery tasks
        /// that are new or opened and not canceled, and refreshes the route when that count differs
        /// from the route's task count. For example 5 stored tasks against 4 on the route triggers
        /// RefreshRoute; with no confirmed route the int is compared to null, the values differ and
        /// the refresh also runs.
        /// </summary>
        public void UpdateTaskList()
        {
            try
            {
                int unfinishedTasksCount =
                _taskDataProvider.GetAll().Where(t => (t.Type == CourierTaskType.Collection || t.Type == CourierTaskType.Delivery)
                                && t.IsNewOrOpened
                                && t.Status != CourierTaskStatus.Canceled).ToList().Count;

                if (unfinishedTasksCount != MyRouteViewModel.ConfirmedRouteViewModel?.Tasks?.Count)
                {
                    MyRouteViewModel.RefreshRoute();
                }
            }
            catch (Exception ex)
            {
                _logger.LogException(
                    "Error refreshing task list on sync complete",
                    ex, true, LogLevel.Error);
            }

            // Outside the try, so bindings are notified even when the reconciliation failed.
            RaisePropertyChanged(() => HasUnorderedTasks);
        }

        /// <summary>
        /// Public entry point for other classes to log through this view model's logger, always at
        /// Error level.
        /// </summary>
        public void LogException(string message, Exception exception, bool logStackTrace)
        {
            _logger.LogException(message, exception, logStackTrace, LogLevel.Error);
        }

        void _taskDataProvider_TasksCleared(object sender, EventArgs e)
        {
            UpdateCounts();
        }


        /// <summary>
        /// Dispatches all work to the main thread. When not paused and a confirmed route exists, it
        /// first forces a sync and reloads that route, then shows the message in a one-button
        /// alert; pressing Ok with a payload applies the payload's action to the task with the
        /// matching Guid. A sync failure shows a warning but the alert still appears.
        /// </summary>
        private async void PushNotificationsService_NotifcationReceived(string title, string message, string payload)
        {
            await MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>()
                .ExecuteOnMainThreadAsync(async () =>
                {
                    if (!isPaused)
                    {
                        if (MyRouteViewModel.ConfirmedRouteViewModel != null)
                        {
                            try
                            {
                                await _taskAutoSync.Sync(true, true);
                                MyRouteViewModel.ConfirmedRouteViewModel.RefreshRoute();
                                MyRouteViewModel.ConfirmedRouteViewModel.LoadTasks();
                            }
                            catch (Exception ex)
                            {
                                HandleException(_logger, ex, TranslationService.Format("Messages_CantConnectServer"), TranslationService.Format("Messages_Warning"));
                                
                            }
                        }
                        var response = await _messageBoxService.ShowOneButtonDialog(TranslationService.Format("Alert"), message, TranslationService.Format("Confirm"));
                        if (response == MessageBoxButtons.Ok && payload != null)
                        {
                           
                            var description = JsonConvert.DeserializeObject<Payload>(payload);
                            // Nothing further happens when no stored task carries the payload
                            // Guid.
                            if (_taskDataProvider.GetAll().Where(x => x.Guid.Equals(description.Guid)).Count() > 0)
                            {
                                // Action ids 2 to 6 set HasNotificationFlag on the stored task and
                                // copy the update description and action id onto the task on the
                                // confirmed route, or, when there is no confirmed route, onto the
                                // ConfirmRouteViewModel task. Action id 5 also marks a new time;
                                // action id 6 marks hold-for-pickups only when the task has a
                                // delivery instruction.
                                if (description.ActionId > 1 && description.ActionId < 7)
                                {
                                    _taskDataProvider.GetAll()
                                   .First(x => x.Guid.Equals(description.Guid)).HasNotificationFlag = true;
                                    if (MyRouteViewModel.ConfirmedRouteViewModel != null)
                                    {
                                        // Only a task on the confirmed route is flagged here.
                                        if (MyRouteViewModel.ConfirmedRouteViewModel.Tasks?.FirstOrDefault(x => x.Model.Guid.Equals(description.Guid)) != null)
                                        {
                                            MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).HasNFlag = true;
                                            MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).NFlag = description.UpdateDescription;
                                            MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.NotificationFlag = description.UpdateDescription;
                                            MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.NotificationActionId = description.ActionId;
                                            if (description.ActionId == 5)
                                            {
                                                MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.HasNewTimeFromNotification = true;
                                            }
                                            else if (description.ActionId == 6)
                                            {
                                                if (!string.IsNullOrEmpty(MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.DeliveryDetails.DeliveryInstruction))
                                                {
                                                    MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.IsHoldForPickups = true;
                                                }
                                            }
                                            // Only the confirmed-route branch writes the changed
                                            // model back to the task store.
                                            _taskDataProvider.Store(
                                                MyRouteViewModel.ConfirmedRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model);
                                        }
                                    }
                                    else
                                    {
                                        if (MyRouteViewModel.ConfirmRouteViewModel.Tasks?.FirstOrDefault(x => x.Model.Guid.Equals(description.Guid)) != null)
                                        {
                                            MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).HasNFlag = true;
                                            MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).NFlag = description.UpdateDescription;
                                            MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.NotificationFlag = description.UpdateDescription;
                                            MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.NotificationActionId = description.ActionId;
                                            if (description.ActionId == 5)
                                            {
                                                MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.HasNewTimeFromNotification = true;
                                            }
                                            else if (description.ActionId == 6)
                                            {
                                                if (!string.IsNullOrEmpty(MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.DeliveryDetails.DeliveryInstruction))
                                                {
                                                    MyRouteViewModel.ConfirmRouteViewModel.Tasks.First(x => x.Model.Guid.Equals(description.Guid)).Model.IsHoldForPickups = true;
                                                }
                                            }
                                        }
                                    }
                                    // Not awaited; RefreshTasksAsync handles its own errors and
                                    // busy state.
                                    RefreshTasksAsync();
                                }
                                else if (description.ActionId == 7)
                                {
                                    // Action id 7 closes the matching task, runs the Sync command
                                    // and shows the message as an in-app notification; ids outside
                                    // 2 to 7 change nothing.
                                    _taskDataProvider.Close(_taskDataProvider.GetAll().First(x => x.Guid.Equals(description.Guid)));
                                    Sync.Execute(true);
                                    NotificationService.DisplayInAppNotification(message);
                                }
                            }
                        }
                    }
                    // Runs even while paused, so a push notification always requests a forced
                    // auto-sync when syncing is allowed.
                    if (CanSync)
                    {
                        _taskAutoSync.ForceAutoSync();
                    }
                }, true);
        }

        /// <summary>
        /// Marks busy, asks the view to show the route item (with null event args), navigates to
        /// this screen, syncs, then updates the flag on the first task of the confirmed route, or
        /// of the unconfirmed route when none is confirmed. Errors show a connection warning, and
        /// busy is cleared in finally on every path.
        /// </summary>
        public async void RefreshTasksAsync()
        {
            try
            {
                IsBusy = true;
                ShowMyRoutePanoramaItem?.Invoke(this, null);
       
                await _navigationService.Navigate<MainPanoramaViewModel>();

                await _taskAutoSync.Sync(true, false);

                if (MyRouteViewModel.ConfirmedRouteViewModel != null)
                {
                    await MyRouteViewModel.ConfirmedRouteViewModel.Tasks[0].UpdateFlag();
                    MyRouteViewModel.RefreshRoute();
                }
                else
                {
                    await MyRouteViewModel.ConfirmRouteViewModel.Tasks[0].UpdateFlag();
                }

                RaisePropertyChanged(() => HasUnorderedTasks);
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Messages_CantConnectServer"), TranslationService.Format("Messages_Warning"));                
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Compares the exact runtime type, so only a MainPanoramaParameter instance (not a derived
        /// type) reaches Init1; other parameters are ignored.
        /// </summary>
        public override void Prepare(object parameters)
        {
            if (parameters.GetType().Equals(typeof(MainPanoramaParameter)))
            {
                Init1((MainPanoramaParameter)parameters);
            }
        }

        /// <summary>
        /// Recounts first, then runs the Sync command only when the caller asked for it and syncing
        /// is currently allowed.
        /// </summary>
        public void Init1(MainPanoramaParameter parameters)
        {
            UpdateCounts();

            if (parameters.Sync && CanSync)
            {
                Sync.Execute(true);
            }
        }

        private void TaskAutoSyncIsSyncingChanged(object sender, EventArgs e)
        {
            UpdateCounts();
        }

        /// <summary>
        /// The setter only writes the base flag, so setting false does not clear the busy state
        /// while MyRouteViewModel is still busy.
        /// </summary>
        public override bool IsBusy
        {
            get
            {
                if (MyRouteViewModel.IsBusy)
                {
                    return true;
                }

                return base.IsBusy;
            }
            protected set => base.IsBusy = value;
        }

        /// <summary>
        /// This is the main panorama itself, so navigation to it from here is disabled.
        /// </summary>
        protected override bool CanGoToMainPanorama => false;

        public MyRouteViewModel MyRouteViewModel { get; }

        public NotificationsViewModel Notifications { get; private set; }

        /// <summary>
        /// Besides its own change, the setter raises TaskLogCount (a sum with no field) and
        /// DeliveriesCountText so both are re-read.
        /// </summary>
        public int DeliveriesCount
        {
            get { return deliveriesCount; }
            set
            {
                deliveriesCount = value;
                RaisePropertyChanged("DeliveriesCount");
                RaisePropertyChanged(() => TaskLogCount);
                RaisePropertyChanged(() => DeliveriesCountText);
            }
        }

        /// <summary>
        /// Formats the count with the "PendingTasks" translation key; UnreadMessagesCountText and
        /// CollectionsCountText use the same key.
        /// </summary>
        public string DeliveriesCountText
        {
            get
            {
                return this._translationService.Format("PendingTasks", this.deliveriesCount);
            }
        }

        public int UnreadMessagesCount
        {
            get { return _unreadMessagesCount; }
            set
            {
                _unreadMessagesCount = value;
                RaisePropertyChanged("UnreadMessagesCount");
                RaisePropertyChanged(() => UnreadMessagesCountText);
            }
        }

        public string UnreadMessagesCountText
        {
            get
            {
                return this._translationService.Format("PendingTasks", this._unreadMessagesCount);
            }
        }

        public int CollectionsCount
        {
            get { return collectionsCount; }
            set
            {
                collectionsCount = value;
                RaisePropertyChanged("CollectionsCount");
                RaisePropertyChanged(() => TaskLogCount);
                RaisePropertyChanged(() => CollectionsCountText);
            }
        }

        public string CollectionsCountText
        {
            get
            {
                return this._translationService.Format("PendingTasks", this.collectionsCount);
            }
        }

        /// <summary>
        /// Derived from the two counts; it has no setter, so the count setters raise its change
        /// notification.
        /// </summary>
        public int TaskLogCount
        {
            get { return DeliveriesCount + CollectionsCount; }
        }

        public int NewTaskLogCount
        {
            get { return _newTaskLogCount; }
            set
            {
                _newTaskLogCount = value;
                RaisePropertyChanged("NewTaskLogCount");
            }
        }

        public string FullName
        {
            get { return _userSession.FullName.ToUpper(); }
        }

        public string WelcomeMessage
        {
            get { return _settingsProvider.GetQuadetroSettings().EntityInformation.WelcomeMessage; }
        }

        /// <summary>
        /// Counts stops as distinct phone numbers across deliveries and collections that are New or
        /// InProcessToSync and not completed. For example deliveries with phones A, B, A plus a
        /// collection with phone B give 2 stops and the plural key; 0 or 1 use the singular key.
        /// </summary>
        public string Stops
        {
            get
            {

                // Deliveries that are not yet synced and not completed
                IEnumerable<CourierTask> _deliveryTasks = _taskDataProvider.GetAllDeliveries()
                    .Where(t => (t.SyncStatus == CourierTaskSyncStatus.New || t.SyncStatus == CourierTaskSyncStatus.InProcessToSync) && t.Status != CourierTaskStatus.Completed);

                // Collections that are not yet synced and not completed
                IEnumerable<CourierTask> _collectionTasks = _taskDataProvider.GetAllCollections()
                    .Where(t => (t.SyncStatus == CourierTaskSyncStatus.New || t.SyncStatus == CourierTaskSyncStatus.InProcessToSync) && t.Status != CourierTaskStatus.Completed);
                // Duplicates are filtered with List.Contains, so a task with a null phone is
                // counted as one stop like any other value.
                List<string> phoneNoList = new List<string>();
                foreach (var customer in _deliveryTasks)
                {
                    if (!phoneNoList.Contains(customer.Phone))
                    {
                        phoneNoList.Add(customer.Phone);
                    }
                }

                foreach (var task in _collectionTasks)
                {
                    if (!phoneNoList.Contains(task.Phone))
                    {
                        phoneNoList.Add(task.Phone);
                    }
                }

                if (phoneNoList.Count < 2)
                {
                    return _translationService.Format("StopCount", phoneNoList.Count);
                }
                else
                {
                    return _translationService.Format("StopsCount", phoneNoList.Count);
                }

            }

        }

        /// <summary>
        /// Chooses the singular translation key for 0 or 1 and the plural key for 2 or more;
        /// CollectionCount below follows the same rule.
        /// </summary>
        public string DeleiveriesCount
        {
            get
            {
                if (DeliveriesCount < 2)
                {
                    return _translationService.Format("Delivery", DeliveriesCount);
                }
                else
                {
                    return _translationService.Format("Deliveries", DeliveriesCount);
                }
            }

        }

        public string CollectionCount
        {
            get
            {
                if (CollectionsCount < 2)
                {
                    return _translationService.Format("Collection", CollectionsCount);
                }
                else
                {
                    return _translationService.Format("Collections", CollectionsCount);
                }
            }

        }


        /// <summary>
        /// Returns the full name unchanged when it is empty or has no space; otherwise it keeps the
        /// first ceil(spaces / 2) words. "John Smith" has 1 space and gives "John"; "Ann Marie Lee
        /// Smith" has 3 spaces, ceil(1.5) is 2, and gives "Ann Marie".
        /// </summary>
        public string FirstName
        {
            get
            {
                if (string.IsNullOrEmpty(_userSession.FullName) ||
                    !_userSession.FullName.Contains(" "))
                {
                    return _userSession.FullName;
                }

                int spaces = (int)Math.Ceiling((double)_userSession.FullName.ToCharArray().Count(c => c == ' ') / 2);

                return String.Join<string>(" ", _userSession.FullName.Split().Take(spaces).ToArray());
            }
        }

        /// <summary>
        /// Pending deliveries and collections are those with sync status New or InProcessToSync
        /// that are not completed; NewTaskLogCount counts every task with status New across both
        /// lists, whatever its completion state. The properties raised at the end have no setters,
        /// so they are only refreshed through these calls.
        /// </summary>
        public void UpdateCounts()
        {
            UnreadMessagesCount = _messagingService.GetUnreadCount();


            DeliveriesCount = _taskDataProvider.GetAllDeliveries().ToList().Where(
                t => (t.SyncStatus == CourierTaskSyncStatus.New || t.SyncStatus == CourierTaskSyncStatus.InProcessToSync) && t.Status != CourierTaskStatus.Completed).Count();

            CollectionsCount =
                (from task in _taskDataProvider.GetAllCollections().ToList()
                 where
                 (task.SyncStatus == CourierTaskSyncStatus.New || task.SyncStatus == CourierTaskSyncStatus.InProcessToSync) &&
                 task.Status != CourierTaskStatus.Completed
                 select task).Count();

            NewTaskLogCount =
            (from task in _taskDataProvider.GetAllDeliveries().ToList().Concat(_taskDataProvider.GetAllCollections())
             where task.SyncStatus == CourierTaskSyncStatus.New
             select task).Count();

            RaisePropertyChanged(() => Stops);
            RaisePropertyChanged(() => CollectionCount);
            RaisePropertyChanged(() => DeleiveriesCount);
            RaisePropertyChanged(() => HasUnorderedTasks);
        }


        /// <summary>
        /// A new MvxCommand is created on every read, each invoking DoSignOff.
        /// </summary>
        public ICommand SignOffCommand
        {
            get { return new MvxCommand(DoSignOff); }
        }

        /// <summary>
        /// After the base handling, waits for a sync before revealing the route item, so the route
        /// shows tasks fetched for the newly opened trip.
        /// </summary>
        protected override async void OnTripOpened()
        {
            base.OnTripOpened();

            await DoSync(false, false);

            RaisePropertyChanged(() => HasUnorderedTasks);
            ShowMyRoutePanoramaItem?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Closing a trip reloads notifications, recounts and re-raises the runsheet bindings so
        /// the screen reflects the ended trip.
        /// </summary>
        protected override void OnTripClosed()
        {
            base.OnTripClosed();
            Notifications.ReloadNotifications();

            UpdateCounts();
            UpdateRunsheet();
            RaisePropertyChanged(() => HasUnorderedTasks);
        }

        protected override void OnTaskClose()
        {
            UpdateCounts();
        }

        #region Runsheet

        /// <summary>
        /// Created on the first read of any runsheet property and reused afterwards.
        /// </summary>
        private RunsheetsViewModel RunsheetsViewModel
        {
            get { return _runsheetsViewModel ?? (_runsheetsViewModel = new RunsheetsViewModel(_asyncWebService, _settingsProvider, _userSession, _messageBoxService, _taskAutoSync, _taskDataProvider, NotificationService, _locationTracker, _userSessionManager, _translationService, _unhandledExceptionLogger, _navigationService)); }
        }

        public bool HasRunsheetItems
        {
            get { return RunsheetsViewModel.HasRunsheetItems; }
        }

        public List<RunsheetsViewModel.RunsheetTypeItemViewModel> RunsheetTypes
        {
            get { return RunsheetsViewModel.RunsheetTypes; }
        }

        public List<RunsheetViewModel> RunsheetItems
        {
            get { return RunsheetsViewModel.RunsheetItems; }
        }

        /// <summary>
        /// Raises change notifications so bindings re-read the runsheet data from the shared
        /// RunsheetsViewModel.
        /// </summary>
        public void UpdateRunsheet()
        {
            RaisePropertyChanged(() => HasRunsheetItems);
            RaisePropertyChanged(() => RunsheetItems);
        }

        #endregion

        /// <summary>
        /// Only a manual sync refreshes the started tasks; the null-conditional chain skips this
        /// when no confirmed route exists.
        /// </summary>
        protected override void OnSyncComplete(bool isManual)
        {
            if (isManual)
            {
                MyRouteViewModel?.ConfirmedRouteViewModel?.RefreshStartedTasks();
            }
        }
        /// <summary>
        /// Uses the static AutoOpenTrip and ShowOpenTripDlg flags to decide how the trip is opened.
        /// </summary>
        public async Task<bool> DoAutoOpenTrip()
        {
            return await DoOpenTrip(AutoOpenTrip, ShowOpenTripDlg);
        }
        public bool canConfirm { get; set; }
        /// <summary>
        /// True only when the stored next-task list exists and has at least one entry.
        /// </summary>
        public bool IsHaveNextTasksInCache()
        {
            List<CourierTask> viewModels = _settingsProvider.LoadNextTasks();

            if ((viewModels != null) && (viewModels.Count() > 0))
            {
                return true;
            }
            return false;

        }
        /// <summary>
        /// Loads the stored list (it is loaded again inside IsHaveNextTasksInCache) and wraps each
        /// task in a NextTaskViewModel wired to RemoveCollection. When the list is null or empty it
        /// returns null and leaves ScannedNextTasks as it was.
        /// </summary>
        public List<CourierTask> NextTasksInCache()
        {

            List<CourierTask> viewModels = _settingsProvider.LoadNextTasks();
            if (IsHaveNextTasksInCache())
            {
                ScannedNextTasks = new List<NextTaskViewModel>();
                foreach (var item in viewModels)
                {
                    ScannedNextTasks.Add(new NextTaskViewModel(item, RemoveCollection, _taskDataProvider, _navigationService));
                }
                return viewModels;

            }
            return null;
        }
        /// <summary>
        /// Replaces the stored list with the models currently in ScannedNextTasks, so
        /// ScannedNextTasks must already be set, for example by NextTasksInCache.
        /// </summary>
        public void UpdateTasksInCache()
        {

            _settingsProvider.DeleteNextTasks();
            _settingsProvider.StoreNextTasks(ScannedNextTasks.Select(x => x.Model).ToList());

        }
        public List<NextTaskViewModel> ScannedNextTasks { get; set; }
        public static bool ClearLocationsHistory { get; internal set; }

        /// <summary>
        /// Builds a new list without entries whose Model matches the removed one by != and assigns
        /// it, so bindings receive a new instance; the stored cache only changes when
        /// UpdateTasksInCache runs.
        /// </summary>
        private void RemoveCollection(NextTaskViewModel obj)
        {
            ScannedNextTasks = ScannedNextTasks.Select(item => item)
                           .Where(item => item.Model != obj.Model)
                           .ToList();
            RaisePropertyChanged(() => ScannedNextTasks);
        }

        /// <summary>
        /// Runs only when the SpotroCheck setting is on and the session has a trip. When the
        /// response has any spot shipments it shows a message naming the dispatched location on the
        /// main thread; once a response with a shipment list arrives, SpotroCheck is switched off
        /// in the settings object, so later calls skip the request. Errors show a connection
        /// warning and busy is cleared in finally.
        /// </summary>
        public async void CheckSpotDelivery()
        {
            if (_settingsProvider.GetQuadetroSettings().EntityInformation.SpotroCheck && _userSession.HasTripId)
            {
                IsBusy = true;
                try
                {
                    SpotLocation spotModel = await _asyncWebService.GetSpotShipments(_userSession.TripId);
                    if (spotModel != null && spotModel.SpotRecycleTripShipment != null)
                    {
                        if (spotModel.SpotRecycleTripShipment.Count > 0)
                        {
                            MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>()
                      .ExecuteOnMainThreadAsync(async () => { _messageBoxService.ShowMessage(_translationService.Format("Message"), _translationService.Format("Spot_Message", spotModel.DispatchedLocationName)); }, true);
                        }
                        _settingsProvider.GetQuadetroSettings().EntityInformation.SpotroCheck = false;
                    }
                }
                catch (Exception ex)
                {
                    HandleException(_logger, ex, TranslationService.Format("Messages_CantConnectServer"), TranslationService.Format("Messages_Warning"));
                }
                finally
                {
                    IsBusy = false;
                }
            }
        }
    }
}
