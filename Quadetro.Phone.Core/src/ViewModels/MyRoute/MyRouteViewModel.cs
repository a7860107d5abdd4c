/*
 * Drives the route screen. Depending on whether IMyRoute reports a confirmed route, an unconfirmed
 * one or neither, it builds a ConfirmedRouteViewModel, a ConfirmRouteViewModel or nothing, and
 * gives the search view model the matching task list. RouteChanged from the route triggers a
 * rebuild, TasksStarted is passed on to this class's own subscribers, and a closed task turns the
 * suggested-task popup back on. It also runs SMS and call actions for the task held in SmsTask or
 * CallTask, and derives a first name for the welcome text.
 */
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Redelivery;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.Navigation;
using System;
using System.Linq;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class MyRouteViewModel : NavigationViewModelBase
    {
        private readonly Quadetro.Phone.ServiceLayers.Logging.ILogger _logger = Logging.Get<MyRouteViewModel>();
        private readonly IMyRoute _myRoute;
        private readonly ITaskAutoSync _taskAutoSync;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IPhoneServices _phoneServices;
        private readonly ISettingsProvider _settingsProvider;
        private readonly INotificationService _notificationService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IUserSession _userSession;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IAsyncWebService _asyncWebServic;
        /// <summary>
        /// The new modifier hides a base event of the same name, so this event fires only for
        /// handlers attached through a MyRouteViewModel reference.
        /// </summary>
        public new event EventHandler TasksStarted;
        public MyRouteViewModel(
            IMyRoute myRoute,
            ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider,
            IMessageBoxService messageBoxService,
            IPhoneServices phoneServices,
            ISettingsProvider settingsProvider,
            INotificationService notificationService,
            IDeviceInfo deviceInfo,
            IUserSession userSession,
            IAsyncWebService asyncWebService,
            ILocationTracker locationTracker,
            IUserSessionManager userSessionManager,
            ITranslationService translationService,
            IUnhandledExceptionLogger unhandledExceptionLogger,
            IRedeliveryService redeliveryService,
            IMvxNavigationService navigationService)
            : base(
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
                navigationService)
        {
            _myRoute = myRoute;
            _taskAutoSync = taskAutoSync;
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _phoneServices = phoneServices;
            _settingsProvider = settingsProvider;
            _notificationService = notificationService;
            _deviceInfo = deviceInfo;
            _userSession = userSession;
            _translationService = translationService;
            _navigationService = navigationService;
            _locationTracker = locationTracker;
            _redeliveryService = redeliveryService;
            _myRoute.RouteChanged += MyRoute_RouteChanged;
            _myRoute.TasksStarted += MyRoute_TasksStarted; ;
            _taskDataProvider.TaskClosed += TaskDataProvider_TaskClosed;
            _asyncWebServic = asyncWebService;
            // The search view model must exist before CreateViewModels runs, because that method
            // calls SetTasks on it.
            MyRouteSearch = new MyRouteSearchViewModel(taskDataProvider);
            CreateViewModels();
            // Only arms the flag; the getter still returns false unless a confirmed route has
            // tasks and a selectable suggestion.
            ShouldShowSuggestedTaskPopup = true;
        }

        public void RefreshRoute()
        {
            // The child view models are rebuilt only when the route then raises RouteChanged.
            _myRoute.RefreshRoute();
        }

        private void MyRoute_RouteChanged(object sender, EventArgs e)
        {
            CreateViewModels();
        }
        
        private void MyRoute_TasksStarted(object sender, EventArgs e)
        {
            TasksStarted?.Invoke(this, e);
        }

        private void TaskDataProvider_TaskClosed(object sender, CourierTask e)
        {
            // Closing a task turns the popup flag back on, so the next suggested task can be
            // offered.
            ShouldShowSuggestedTaskPopup = true;
        }


        /// <summary>
        /// An empty number only clears SmsTask. A null SmsTask passes a null model to StartSms. If
        /// starting the SMS throws, the exception is swallowed and SmsTask is left set.
        /// </summary>
        public void Sms(string number)
        {
            try
            {
                if (!string.IsNullOrEmpty(number))
                    PhoneNumberViewModel.StartSms(SmsTask?.Model, number);
                SmsTask = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same pattern as Sms: an empty number only clears CallTask, and an exception from
        /// StartCall is swallowed with CallTask left set.
        /// </summary>
        public void Call(string number, string name)
        {
            try
            {
                if (!string.IsNullOrEmpty(number))
                    PhoneNumberViewModel.StartCall(CallTask.Model, number);
                CallTask = null;
            }
            catch
            {

            }
        }
        /// <summary>
        /// At most one of the two route view models is non-null afterwards; when neither exists,
        /// RequiresOpenTrip becomes true.
        /// </summary>
        public void CreateViewModels()
        {
            if (_myRoute.HasConfirmedRoute)
            {
                ConfirmedRouteViewModel = new ConfirmedRouteViewModel(
                    this,
                    _myRoute,
                    _messageBoxService,
                    _taskAutoSync,
                    _taskDataProvider,
                    _phoneServices,
                    _deviceInfo,
                    _notificationService,
                    _settingsProvider,
                    _translationService,
                    _redeliveryService, _asyncWebServic,
                    _userSession,
                    _locationTracker,
                    _navigationService);
                // The search list is set now and again once the new view model raises TasksLoaded,
                // which covers tasks that arrive after construction.
                ConfirmedRouteViewModel.TasksLoaded += ConfirmedRouteViewModel_TasksLoaded;
                MyRouteSearch.SetTasks(ConfirmedRouteViewModel.Tasks);
                ConfirmRouteViewModel = null;
            }
            else
            {
                ConfirmRouteViewModel = _myRoute.UnconfirmedRoute != null
                    ? new ConfirmRouteViewModel(this, _myRoute, _notificationService, _deviceInfo, _settingsProvider, _translationService, _messageBoxService,_navigationService,_taskDataProvider, _asyncWebServic, _userSession)
                    : null;
                // Without a confirmed route, search covers every task from the provider, wrapped
                // with CanSelect false so results cannot be picked.
                MyRouteSearch.SetTasks(_taskDataProvider.GetAll()
                    .Select(t => new SelectableTaskViewModel(t, null, _translationService, _messageBoxService, _navigationService){CanSelect = false }).ToList());
                ConfirmedRouteViewModel = null;
            }
            // The two derived properties depend on the route view models, so they are raised with
            // them.
            RaisePropertyChanged(() => ConfirmRouteViewModel);
            RaisePropertyChanged(() => ConfirmedRouteViewModel);
            RaisePropertyChanged(() => RequiresOpenTrip);
            RaisePropertyChanged(() => SearchResultsSelectable);
        }

        /// <summary>
        /// The handler detaches itself, so it runs once per view model. It updates the search list
        /// only if the sender is still current, which stops a view model that a later rebuild
        /// replaced from overwriting the search list.
        /// </summary>
        private void ConfirmedRouteViewModel_TasksLoaded(object sender, EventArgs e)
        {
            var viewModel = sender as ConfirmedRouteViewModel;
            if (viewModel == null)
                return;
            viewModel.TasksLoaded -= ConfirmedRouteViewModel_TasksLoaded;
            if (viewModel == ConfirmedRouteViewModel)
                MyRouteSearch.SetTasks(viewModel.Tasks);
        }

        public ConfirmRouteViewModel ConfirmRouteViewModel { get; private set; }
        public ConfirmedRouteViewModel ConfirmedRouteViewModel { get; private set; }
        public MyRouteSearchViewModel MyRouteSearch { get; private set; }
        /// <summary>
        /// Results can be selected only on a confirmed route where no tasks have started yet.
        /// </summary>
        public bool SearchResultsSelectable => ConfirmedRouteViewModel != null && !ConfirmedRouteViewModel.HasStartedTasks;


        private bool _shouldShowSuggestedTaskPopup;
        private readonly IRedeliveryService _redeliveryService;
        private readonly ILocationTracker _locationTracker;
        public bool ShouldShowSuggestedTaskPopup
        {
            // The stored flag is combined with live state: if the flag is true but there is no
            // confirmed route, the getter returns false.
            get => _shouldShowSuggestedTaskPopup && ConfirmedRouteViewModel?.HasTasks == true && ConfirmedRouteViewModel.CanSelectSuggestedTask;
            set
            {
                _shouldShowSuggestedTaskPopup = value;
                RaisePropertyChanged(nameof(ShouldShowSuggestedTaskPopup));
            }
        }

        public void ShownSuggestedTaskPopup()
        {
            // Keeps the popup from showing again until another task closes or a new instance is
            // created.
            ShouldShowSuggestedTaskPopup = false;
        }

        public bool RequiresOpenTrip => ConfirmRouteViewModel == null && ConfirmedRouteViewModel == null;

        private StartedTaskViewModel _smsTask;
        public StartedTaskViewModel SmsTask
        {
            get => _smsTask;
            set => SetProperty(ref _smsTask, value);
        }
        private StartedTaskViewModel _callTask;
        public StartedTaskViewModel CallTask
        {
            get => _callTask;
            set => SetProperty(ref _callTask, value);
        }
        internal void HandleException(Exception ex, string v)
        {
            HandleException(_logger,ex,v);
        }

        internal void SetIsBusy(bool isBusy)
        {
            IsBusy = isBusy;
        }

        /// <summary>
        /// Takes the first half of the words, rounded up. For example, "John Smith" has 1 space,
        /// ceil(0.5) = 1, which gives "John". "Ann Marie Lee Smith" has 3 spaces, ceil(1.5) = 2,
        /// which gives "Ann Marie". A null or empty name, or a name without a space, is returned
        /// unchanged.
        /// </summary>
        public string FirstName
        {
            get
            {
                if (string.IsNullOrEmpty(_userSession.FullName) || !_userSession.FullName.Contains(" "))
                    return _userSession.FullName;
                var firstHalf = (int) Math.Ceiling((_userSession.FullName.ToCharArray().Count(c => c == ' ')/2d));
                return string.Join(" ", _userSession.FullName.Split().Take(firstHalf).ToArray());
            }
        }

        /// <summary>
        /// The MyRoute_Welcome translation is formatted with the derived first name.
        /// </summary>
        public string FirstNameFormatted => _translationService.Format("MyRoute_Welcome", FirstName);
        /// <summary>
        /// Reads the settings on every access; nothing is cached here.
        /// </summary>
        public string WelcomeMessage => _settingsProvider.GetQuadetroSettings().EntityInformation.WelcomeMessage;
        public string UserFullName => _userSession.FullName;
    }
}
