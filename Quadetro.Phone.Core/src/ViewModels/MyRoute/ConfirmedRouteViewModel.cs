/*
 * Drives the confirmed-route screen. It turns the route's confirmed, started and closing-soon
 * courier tasks into item view models. It lets the courier select and start tasks, call, text or
 * navigate to started ones, cancel them, confirm piece counts before delivery, and move tasks
 * between delivery time slots. LoadTasks is the central rebuild: it reads IMyRoute, drops
 * confirmed tasks that are already started, prunes time slots and raises change notifications, and
 * most actions end by calling it or RefreshStartedTasks. The time-slot warning methods share two
 * flags: _isClosedWarningDialog keeps a new warning from starting while one is being awaited, and
 * localSync schedules a single sync after tasks were moved to another slot. The parent
 * MyRouteViewModel holds the busy state, search mode, the call and SMS number pickers, route
 * refresh and sync.
 */
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.History;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Redelivery;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ViewModels.DataTemplate;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class ConfirmedRouteViewModel : ViewModelBase
    {
        /// <summary>
        /// Parent screen view model; busy state, search mode, the call/SMS picker targets,
        /// RefreshRoute and DoSync all go through it.
        /// </summary>
        private readonly MyRouteViewModel _myRouteViewModel;
        private readonly ILogger _logger = Logging.Get(typeof (ConfirmedRouteViewModel));
        private readonly IMyRoute _myRoute;
        /// <summary>
        /// These three lists are replaced wholesale by LoadTasks and the refresh methods rather
        /// than edited in place, so bindings only see new contents after the matching
        /// RaisePropertyChanged.
        /// </summary>
        private List<StartedTaskViewModel> _startedTasks = new List<StartedTaskViewModel>();
        private List<SelectableTaskViewModel> _tasks = new List<SelectableTaskViewModel>();
        private List<SelectableTaskViewModel> _tasksClosingSoon = new List<SelectableTaskViewModel>();

        private readonly IMessageBoxService _messageBoxService;

        private readonly ITaskAutoSync _taskAutoSync;

        private readonly ITaskDataProvider _taskDataProvider;

        private readonly ISettingsProvider _settingsProvider;

        private readonly IPhoneServices _phoneServices;

        private readonly IDeviceInfo _deviceInfo;

        private readonly INotificationService _notificationService;

        private readonly ITranslationService _translationService;

        private readonly IAsyncWebService _asyncWebService;

        private readonly IUserSession _userSession;

        private readonly ILocationTracker _locationTracker;

        private readonly IRedeliveryService _redeliveryService;

        public IMvxNavigationService _navigationService;

        /// <summary>
        /// Kept as a field, unlike the other commands, so RaiseCanExecuteChanged can be called on
        /// the same instance when busy state or task count changes.
        /// </summary>
        private readonly MvxAsyncCommand _optimizeRouteCommand;

        /// <summary>
        /// True while no time-slot dialog is awaited. Each dialog method sets it false for the
        /// duration of the dialog, and the closing-soon and closing-in-hour checks skip their
        /// warnings while it is false.
        /// </summary>
        public bool _isClosedWarningDialog = true;

        /// <summary>
        /// Starts empty and is filled by RefreshTimeSlots from saved settings, sorted by start and
        /// then end time, with slots that are over and unused removed.
        /// </summary>
        public List<Timeline> TimeSlots { get; set; }

        public ConfirmedRouteViewModel(MyRouteViewModel myRouteViewModel, IMyRoute myRoute, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync, ITaskDataProvider taskDataProvider, IPhoneServices phoneServices, IDeviceInfo deviceInfo, INotificationService notificationService, ISettingsProvider settingsProvider, ITranslationService translationService, IRedeliveryService redeliveryService, IAsyncWebService asyncWebService, IUserSession userSession, ILocationTracker locationTracker
            , IMvxNavigationService navigationService
            )
        {
            _myRouteViewModel = myRouteViewModel;
            _myRoute = myRoute;
            _messageBoxService = messageBoxService;
            _taskAutoSync = taskAutoSync;
            _taskDataProvider = taskDataProvider;
            _phoneServices = phoneServices;
            _deviceInfo = deviceInfo;
            _notificationService = notificationService;

            _settingsProvider = settingsProvider;
            _redeliveryService = redeliveryService;

            _asyncWebService = asyncWebService;
            _userSession = userSession;
            _locationTracker = locationTracker;
            _navigationService = navigationService;

            _translationService = translationService;
            // The predicate lets the related-task lookup offer a task only if no currently
            // selected confirmed task has the same model; while _tasks is null every related task
            // passes.
            RelatedTasks = new RelatedTasksViewModel(_taskDataProvider,
                                                        relatedTaskVm => _tasks == null || _tasks.Where(t => t.IsSelected).All(vm => vm.Model != relatedTaskVm.Model), _myRoute
                                                        ,_navigationService);
            // When related tasks are accepted, the matching confirmed tasks are marked selected
            // here.
            RelatedTasks.TasksAccepted += RelatedTasks_TasksAccepted;

            // Can execute only while the parent is not busy and there is at least one confirmed
            // task.
            _optimizeRouteCommand = new MvxAsyncCommand(OptimizeRoute, () => CanOptimize);

            // The first load runs on a background thread; the main-thread block below reads
            // _startedTasks and _tasks, which start as empty lists until a load replaces them.
            Task.Factory.StartNew(LoadTasks);
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

            // Saved "next tasks" are started automatically only when nothing is started yet and
            // confirmed tasks exist; the saved list is deleted before starting so it is consumed
            // once, then the lists are rebuilt to show the newly started tasks.
            mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {
                List<CourierTask> nextTask = _settingsProvider.LoadNextTasks();
                if (nextTask != null && _startedTasks.Count == 0 && _tasks.Count > 0)
                {
                    _settingsProvider.DeleteNextTasks();

                    await _myRoute.RequiredStartTasks(nextTask.ToArray());

                    LoadTasks();
                }
            },true);

            TimeSlots = new List<Timeline>();
        }

        /// <summary>
        /// Each StartedTasks entry is a group of courier tasks, so a task counts as started if any
        /// group contains it; a null StartedTasks means nothing is started.
        /// </summary>
        private bool IsTaskStarted(CourierTask courierTask)
        {
            if (_myRoute.StartedTasks == null)
                return false;

            return _myRoute.StartedTasks.Any(t => t.Contains(courierTask));
        }

        /// <summary>
        /// Reloads slots from settings when any are saved; otherwise the current list is kept but
        /// still pruned. It reads Tasks, so it must run after _tasks has been rebuilt.
        /// </summary>
        public void RefreshTimeSlots()
        {
            if (_settingsProvider.LoadTimeSlots() != null )
            {
                TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames;
                // Sorted by start time, then end time, both taken as today's times, e.g.
                // 09:00-11:00 comes before 09:00-12:00, which comes before 10:00-10:30.
                TimeSlots = TimeSlots.OrderBy(x => GetTimeSlotDateTime(x.FromTime)).ThenBy(y => GetTimeSlotDateTime(y.ToTime)).ToList();
            }

            // Iterates over a copy so slots can be removed from TimeSlots inside the loop.
            foreach (var item in TimeSlots.ToList())
            {
                DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);
                var isExit = (Tasks.Any(x => x.Model.TimeSlotId == item.Id)) ? true : false;

                // A slot is dropped only if its end time has passed, it has no shipments and no
                // confirmed task points at it; e.g. at 12:00 a 09:00-11:00 slot with NoShipments 0
                // and no task is removed, but with NoShipments 2 it stays.
                if (TimeSlotToTime - DateTime.Now < TimeSpan.FromMinutes(00) && (item.NoShipments == 0 && !isExit))
                {
                    TimeSlots.Remove(item);
                }

            }
        }


        /// <summary>
        /// Switches the parent screen into search mode; selecting a task switches it back off in
        /// TaskSelected.
        /// </summary>
        public void Search()
        {
            _myRouteViewModel.MyRouteSearch.IsSearching = true;
        }

        public RelatedTasksViewModel RelatedTasks { get; }

        public List<StartedTaskViewModel> StartedTasks => _startedTasks;

        public List<SelectableTaskViewModel> Tasks => _tasks;

        public IEnumerable<SelectableTaskViewModel> TasksClosingSoon => _tasksClosingSoon;

        public int TasksClosingSoonCount => _tasksClosingSoon.Count;

        /// <summary>
        /// Formats the translated closing-soon label with the current count.
        /// </summary>
        public string TasksClosingSoonCountFormatted => _translationService.Format("MyRoute_TasksClosingSoon", TasksClosingSoonCount);

        /// <summary>
        /// The suggestion is simply the first confirmed task in LoadTasks' sort order.
        /// </summary>
        public SelectableTaskViewModel SuggestedTask => Tasks?.FirstOrDefault();

        public bool HasStartedTasks => StartedTasks?.Any() == true;
        
        /// <summary>
        /// The closing-soon banner is hidden while any task is started, even if closing-soon tasks
        /// exist.
        /// </summary>
        public bool HasTasksClosingSoon => !HasStartedTasks && _tasksClosingSoon != null && _tasksClosingSoon.Count > 0;

        /// <summary>
        /// Starting is allowed only when nothing is already started and at least one confirmed task
        /// is selected.
        /// </summary>
        public bool CanStartSelectedTasks => !HasStartedTasks && Tasks != null && Tasks.Any(t => t.IsSelected);

        public bool HasTasks => Tasks?.Any() == true;

        public bool CanScanTasks => !HasStartedTasks && HasTasks;

        public bool CanSelectSuggestedTask => SuggestedTask != null && !HasStartedTasks;

        /// <summary>
        /// Each access returns a new command without a can-execute check, so enabling is driven by
        /// the Can... properties the view binds to.
        /// </summary>
        public ICommand StartSelectedTasksCommand => new MvxCommand(StartSelectedTasks);
      
        public ICommand SelectSuggestedTaskCommand => new MvxCommand(SelectSuggestedTask);

        public ICommand ShowTasksClosingSoonCommand => new MvxCommand(ShowTasksClosingSoon);

        public ICommand ConfirmTaskShipmentsCommand => new MvxCommand(ConfirmTaskShipments);

        public ICommand ScanTasksCommand => new MvxCommand(ScanTasks);

        public ICommand OptimizeRouteCommand => _optimizeRouteCommand;

        private List<CourierTaskViewModel> _confirmPieces = new List<CourierTaskViewModel>();

        public List<CourierTaskViewModel> ConfirmPieces
        {
            get { return _confirmPieces; }
            // Handlers are moved from the old items to the new ones so any item change
            // re-evaluates CanUpdateConfirmPieces, and setting null (cancel or after navigation)
            // leaves no handlers attached; All with a lambda returning true is used as a foreach.
            set
            {
                _confirmPieces?.All(confirmPiecesItem => { confirmPiecesItem.PropertyChanged -= ConfirmPiecesItem_PropertyChanged; return true; });

                SetProperty(ref _confirmPieces, value);

                _confirmPieces?.All(confirmPiecesItem => { confirmPiecesItem.PropertyChanged += ConfirmPiecesItem_PropertyChanged; return true; });
            }
        }

        private void ConfirmPiecesItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => RaisePropertyChanged(() => CanUpdateConfirmPieces);

        public ICommand CancelConfirmPiecesCommand => new MvxCommand(() => { ConfirmPieces = null; });

        public ICommand ConfirmPiecesCommand => new MvxCommand(AcceptConfirmPieces);

        public bool CanUpdateConfirmPieces
        {
            // Returns false when no confirmation is pending (null list); an empty list passes both
            // All checks and returns true.
            get
            {
                // The exact-count rule applies only when every pending item is a smart shipment; a
                // mix of smart and normal items uses the range rule below.
                bool isSmartShipment = _confirmPieces?.All(item => item.Model.DeliveryDetails.IsSmartShipment) ?? false;
                if (isSmartShipment)
                {
                    // Smart shipments need every piece confirmed: with Pieces "3", entering 3
                    // passes and entering 2 fails. Pieces is parsed with int.Parse, so a
                    // non-numeric string throws here.
                    return _confirmPieces?.All(confirmPiecesItem => confirmPiecesItem.EnteredPieces == int.Parse(confirmPiecesItem.Pieces)) ?? false;
                }

                // Other shipments allow a partial count from 1 up to the total: with Pieces "3",
                // entries 1, 2 or 3 pass, while 0 or 4 fail.
                return _confirmPieces?.All(confirmPiecesItem => confirmPiecesItem.EnteredPieces > 0 && confirmPiecesItem.EnteredPieces <= int.Parse(confirmPiecesItem.Pieces)) ?? false;
            }
        }

        /// <summary>
        /// When set, selecting a task does not trigger the same-time-slot related task lookup in
        /// TaskSelected.
        /// </summary>
        public bool DisableAutomaticRelatedTaskLookup { get; set; }

        public bool CanOptimize => _myRouteViewModel.IsBusy == false && HasTasks;

        public async Task OptimizeRoute()
        {
            try
            {
                // GPS is requested before optimizing; the request is fire-and-forget and the
                // optimization proceeds regardless.
                _deviceInfo.RequestEnableGps(120);
                // Marking busy and raising both notifications disables the optimize button for the
                // whole await, preventing a second concurrent optimization.
                _myRouteViewModel.SetIsBusy(true);
                RaisePropertyChanged(() => CanOptimize);
                _optimizeRouteCommand.RaiseCanExecuteChanged();

                await _myRoute.OptimizeConfirmedRoute();

                _notificationService.DisplayInAppNotification(ViewModelBase.TranslationService.Format("MyRoute_OptimizationComplete"));
                // Reloads so the confirmed list picks up the new optimization ordinals.
                LoadTasks();
            }
            catch (Exception ex)
            {
                _myRouteViewModel.HandleException(ex, ViewModelBase.TranslationService.Format("MyRoute_OptimizationError"));
            }
            finally
            {
                // Runs on success and failure alike, so the button is always re-enabled.
                _myRouteViewModel.SetIsBusy(false);
                RaisePropertyChanged(() => CanOptimize);
                _optimizeRouteCommand.RaiseCanExecuteChanged();
            }
        }

        public MyRouteSearchViewModel MyRouteSearch => _myRouteViewModel.MyRouteSearch;

        private async void ScanTasks()
        {
            await _navigationService.Navigate<TaskScanningViewModel>();
        }

        public async void ShowRunsheets()
        {
            await _navigationService.Navigate<RunsheetsViewModel>();
        }

        public async void ShowNewCollection()
        {
            await _navigationService.Navigate<NewCollectionViewModel>();
        }

        /// <summary>
        /// Rebuilds all three task lists from IMyRoute, removes started tasks from the confirmed
        /// list, prunes time slots, raises every dependent property and fires TasksLoaded.
        /// </summary>
        public void LoadTasks()
        {
            _tasksClosingSoon = _myRoute.TasksClosingSoon.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService
                                                                , _navigationService
                                                                )).ToList();

            _startedTasks = _myRoute.StartedTasks.Select(t => new StartedTaskViewModel(this, t, Call, Sms, Directions, _messageBoxService, _settingsProvider, _translationService, _navigationService, _locationTracker)).ToList();
            // Confirmed tasks are selectable only while nothing is started. The ordering is
            // OriginalSeq, then tasks with an optimization ordinal before those without, then by
            // ordinal; the final OrderBy is a stable sort, so normal shipments come before smart
            // ones while keeping that order within each group.
            _tasks = _myRoute.ConfirmedRouteTasks.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService) { CanSelect = !_myRoute.StartedTasks.Any() }).OrderBy(t => t.Model.OriginalSeq).ThenBy(t => !t.Model.OptimizationOrdinal.HasValue).ThenBy(t => t.Model.OptimizationOrdinal).OrderBy(t => t.IsSmartShipment).ToList();

            // A started task may still be in the confirmed route; only its first model's Guid is
            // compared. Its StartDate is copied onto the route's confirmed task before the entry
            // is removed from the selectable list.
            foreach (                StartedTaskViewModel task in _startedTasks)
            {
                if (_tasks.Any(x => x.Model.Guid == task.Model[0].Guid))
                {
                    if (_myRoute.ConfirmedRouteTasks.Where(x => x.Guid == task.Model[0].Guid).Count() > 0)
                    {
                        _myRoute.ConfirmedRouteTasks.First(x => x.Guid == task.Model[0].Guid).StartDate = task.Model[0].StartDate;
                    }

                    _tasks.RemoveAll(x => x.Model.Guid == task.Model[0].Guid);
                }
            }

            // Must follow the rebuild of _tasks, since slot pruning checks whether any confirmed
            // task still references a slot.
            RefreshTimeSlots();

            RaisePropertyChanged(() => Tasks);
            RaisePropertyChanged(() => TasksClosingSoon);
            RaisePropertyChanged(() => HasTasksClosingSoon);
            RaisePropertyChanged(() => StartedTasks);
            RaisePropertyChanged(() => HasStartedTasks);
            RaisePropertyChanged(() => CanStartSelectedTasks);
            RaisePropertyChanged(() => CanScanTasks);
            RaisePropertyChanged(() => CanOptimize);
            _optimizeRouteCommand.RaiseCanExecuteChanged();

            // Raised after all notifications so listeners see the finished lists.
            TasksLoaded?.Invoke(this, null);
        }

        /// <summary>
        /// Lighter than LoadTasks: reloads saved tasks and rebuilds only the started list, leaving
        /// confirmed and closing-soon lists untouched, then prunes slots through UpdateTimeSlots.
        /// </summary>
        public void RefreshStartedTasks()
        {
            _myRoute.RefreshSavedTasks();
            _startedTasks = _myRoute.StartedTasks.Select(t => new StartedTaskViewModel(this, t, Call, Sms, Directions, _messageBoxService, _settingsProvider, _translationService, _navigationService, _locationTracker)).ToList();
            UpdateTimeSlots();
            RaisePropertyChanged(() => HasTasksClosingSoon);
            RaisePropertyChanged(() => StartedTasks);
            RaisePropertyChanged(() => HasStartedTasks);
            RaisePropertyChanged(() => CanStartSelectedTasks);
            RaisePropertyChanged(() => CanScanTasks);
            RaisePropertyChanged(() => CanOptimize);
        }

        public event EventHandler TasksLoaded;

        private void RelatedTasks_TasksAccepted(object sender, IEnumerable<CourierTask> e)
        {
            // Only confirmed tasks whose model is among the accepted ones are selected; others
            // keep their current selection.
            foreach (SelectableTaskViewModel task in _tasks.Where(t => e.Contains(t.Model)))
                task.IsSelected = true;
        }

        /// <summary>
        /// Callback handed to every SelectableTaskViewModel; it refreshes the start button, leaves
        /// search mode, and on selection looks up tasks in the same time slot unless
        /// DisableAutomaticRelatedTaskLookup is set.
        /// </summary>
        private void TaskSelected(SelectableTaskViewModel task)
        {
            RaisePropertyChanged(() => CanStartSelectedTasks);
            if (_myRouteViewModel.MyRouteSearch.IsSearching)
            {
                _myRouteViewModel.MyRouteSearch.IsSearching = false;
            }
            if (task.IsSelected && !DisableAutomaticRelatedTaskLookup)
                RelatedTasks.LookupForSameTimeSlotTask(task.Model, false);
        }

        public async void ConfirmTaskShipments()
        {
            await _navigationService.Navigate<ConfirmTaskShipmentsViewModel>();
        }
        
        public async void SelectSuggestedTask()
        {
            if (_tasks == null || _tasks.Count == 0)
            {
                _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoSuggestedTaskTitle"), ViewModelBase.TranslationService.Format("MyRoute_NoSuggestedTaskMessage"));
                return;
            }
            // Any earlier selection is cleared so only the suggested (first) task is selected.
            foreach (SelectableTaskViewModel task in Tasks)
                task.IsSelected = false;

             _tasks.First().IsSelected = true;
            // Selecting the first task may have filled RelatedTasks; when it did, nothing more
            // happens here and the related-task flow continues. Only when none were found is the
            // user asked.
            if (RelatedTasks.RelatedTasks == null || RelatedTasks.RelatedTasks.Count == 0)
            {
                var userConfirmation = await _messageBoxService.ShowOkCancelAsync(ViewModelBase.TranslationService.Format("MyRoute_PleaseConfirmTaskTitle"), ViewModelBase.TranslationService.Format("MyRoute_PleaseConfirmTaskMessage"));
                // A true result deselects the suggested task and stops; any other result starts it
                // right away.
                if (userConfirmation)
                {
                    _tasks.First().IsSelected = false;
                    return;
                }

                StartSelectedTasks();
            }

        }
        /// <summary>
        /// Selects the first confirmed task without clearing others or prompting; it throws if the
        /// list is empty.
        /// </summary>
        public void SelectSuggestedInList()
        {
            _tasks.First().IsSelected = true;
        }

        private async void StartSelectedTasks()
        {

            // Collects the models of all selected confirmed tasks; a null list or no selection
            // shows an error instead of starting.
            CourierTask[] selectedTasks = _tasks?.Where(t => t.IsSelected).Select(t => t.Model).ToArray();
            if (selectedTasks == null || selectedTasks.Length == 0)
            {
                _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoTasksSelectedTitle"), ViewModelBase.TranslationService.Format("MyRoute_NoTasksSelectedMessage"));

                return;
            }

            var isDone = await _myRoute.StartTasks(selectedTasks);

            // Under the StartTaskNewFlow setting, a successful start that leaves other confirmed
            // tasks unselected moves on to the required-task scanning screen; without the setting
            // nothing else happens.
            if (_settingsProvider?.GetQuadetroSettings()?.EntityInformation?.StartTaskNewFlow == true)
            {
                if(isDone)
                    if (_tasks.Where(t => t.IsSelected == false).Count() > 0)
                    {
                        await _navigationService.Navigate<RequiredTaskScanningViewModel>();
                    }
            }
        }

        /// <summary>
        /// Acts as a toggle with the parent's number picker: if a picker is already open for
        /// calling, this call only closes it.
        /// </summary>
        private async void Call(StartedTaskViewModel task)
        {
            try
            {
                if (_myRouteViewModel.CallTask != null)
                {
                    _myRouteViewModel.CallTask = null;
                    return;
                }

                EntityInformation entityInformation = Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation;
                // The order of checks matters: a configured redirect URL always wins, then a
                // hidden-number setting blocks calling, then several numbers open the picker, then
                // a single number is dialled directly.
                if (!string.IsNullOrEmpty(entityInformation.PhoneCallRedirectURL))
                {
                    try
                    {
                        IsBusy = true;

                        _myRouteViewModel.SetIsBusy(true);
                        await PhoneNumberViewModel.StartCallRedirect(task.Model.First());
                    }
                    finally
                    {
                        IsBusy = false;
                        _myRouteViewModel.SetIsBusy(false);
                    }
                }

                //if hide phoneNumber config is enable , we can`t call
                else if (entityInformation.HidePhoneNumber)
                {
                    _messageBoxService.ShowMessage(ViewModelBase.TranslationService.Format("MyRoute_CallingUnavailableTitle"),
                        ViewModelBase.TranslationService.Format("MyRoute_CallingUnavailableMessage"));
                }
                else if (task.PhoneNumbers?.Count > 1)
                {
                    _myRouteViewModel.CallTask = task;
                    return;
                }
                else if (task.HasPhoneNumber)
                    await PhoneNumberViewModel.StartCall(task.Model, task.PhoneNumber);
                else
                    _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberTitle"), ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberMessage"));
            }
            catch (Exception)
            {
                _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberTitle"), ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberMessage"));
            }
        }

        private void Sms(StartedTaskViewModel task)
        {
            try
            {
                // Like Call, an open SMS picker is closed by the next SMS request.
                if (_myRouteViewModel?.SmsTask != null)
                    _myRouteViewModel.SmsTask = null;
                else
                {
                    EntityInformation entityInformation = Mvx.IoCProvider.Resolve<ISettingsProvider>()?.GetQuadetroSettings()?.EntityInformation;
                    // The picker is offered only when settings are available, no redirect URL is
                    // set and numbers are not hidden; otherwise a single number is texted
                    // directly, if present.
                    if (task.PhoneNumbers?.Count > 1 && entityInformation != null && string.IsNullOrEmpty(entityInformation.PhoneCallRedirectURL) && !entityInformation.HidePhoneNumber)
                        _myRouteViewModel.SmsTask = task;
                    else if (task.HasPhoneNumber)
                        PhoneNumberViewModel.StartSms(task.Model, task.PhoneNumber);
                    else
                        _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberTitle"), ViewModelBase.TranslationService.Format("MyRoute_NoPhoneNumberSMSMessage"));
                }
            }
            catch(Exception ex)
            {
                _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("Error"),ex.Message,ex);
            }
        }

        private void Directions(StartedTaskViewModel task)
        {
            // Every task in the started group is flagged as navigated and reported to the data
            // provider, but navigation itself targets the first task's coordinates.
            foreach (var item in task.Model)
            {
                item.NavigationDirectionsUsed = true;
                _taskDataProvider.NavigationStarted(item);
            }

            // Coordinates are converted with the invariant culture so the decimal separator is
            // always a dot, whatever the device locale.
            _phoneServices.StartNavigation(Convert.ToString(task.Model[0].Longitude, System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(task.Model[0].Latitude, System.Globalization.CultureInfo.InvariantCulture), null);
        }

        private async void ShowTasksClosingSoon()
        {
            // Refreshed first so HasTasksClosingSoon reflects the current time before deciding
            // between the error and navigation.
            RefreshTasksClosingSoon();

            // Navigate to TasksClosingSoonViewModel
            if (HasTasksClosingSoon == false)
            {
                _messageBoxService.ShowError(ViewModelBase.TranslationService.Format("MyRoute_NoTasksClosingSoonTitle"),
                    ViewModelBase.TranslationService.Format("MyRoute_NoTasksClosingSoonMessage"));
            }
            else
            {
                await _navigationService.Navigate<TasksClosingSoonViewModel>();
            }
        }

        /// <summary>
        /// Updates the closing-soon state of every confirmed, started and closing-soon item, checks
        /// time slots for the 15-minute and closed warnings, and rebuilds the closing-soon list
        /// only when the route reports a change.
        /// </summary>
        public void RefreshTasksClosingSoon()
        {
            if (Tasks != null)
                foreach (SelectableTaskViewModel task in Tasks)
                    task.UpdateClosingSoon();

            if (StartedTasks != null)
                foreach (StartedTaskViewModel task in StartedTasks.ToList())
                    task.UpdateClosingSoon();

            if (TasksClosingSoon != null)
                foreach (SelectableTaskViewModel task in TasksClosingSoon)
                    task.UpdateClosingSoon();

            RefreshTimeSlotClosingSoon();
            // When the route reports no change, the current closing-soon list and its
            // notifications are left as they are.
            if (!_myRoute.RefreshTasksClosingSoon())
                return;
           
            _tasksClosingSoon = _myRoute.TasksClosingSoon.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).ToList();

            RaisePropertyChanged(() => TasksClosingSoon);
            RaisePropertyChanged(() => TasksClosingSoonCount);
            RaisePropertyChanged(() => HasTasksClosingSoon);
            RaisePropertyChanged(() => TasksClosingSoonCountFormatted);
        }

        /// <summary>
        /// Same as RefreshTasksClosingSoon but checks slots for the one-hour warning, and does not
        /// raise TasksClosingSoonCountFormatted.
        /// </summary>
        public void RefreshTasksClosingInHour()
        {
            if (Tasks != null)
                foreach (SelectableTaskViewModel task in Tasks)
                    task.UpdateClosingSoon();

            if (StartedTasks != null)
                foreach (StartedTaskViewModel task in StartedTasks)
                    task.UpdateClosingSoon();

            if (TasksClosingSoon != null)
                foreach (SelectableTaskViewModel task in TasksClosingSoon)
                    task.UpdateClosingSoon();

            RefreshTimeSlotClosingInHour();
            if (!_myRoute.RefreshTasksClosingSoon())
                return;
            _tasksClosingSoon = _myRoute.TasksClosingSoon.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).ToList();

            RaisePropertyChanged(() => TasksClosingSoon);
            RaisePropertyChanged(() => TasksClosingSoonCount);
            RaisePropertyChanged(() => HasTasksClosingSoon);
        }


        public void Deliver(CourierTask[] tasks)
        {
            // Proceeds when saved next tasks exist or tasks were passed in.
            if (_settingsProvider.LoadNextTasks() != null || tasks.Count() > 0)
            {
                // Any multi-piece task sends the whole batch to piece confirmation; e.g. tasks
                // with 1 and 3 pieces both go into ConfirmPieces, and AcceptConfirmPieces
                // navigates later.
                if (tasks.Any(m => m.Pieces > 1))
                {
                    ConfirmPieces = tasks.Select(t => new CourierTaskViewModel(_taskDataProvider, _navigationService, t)).ToList();
                }
                else
                {
                    // Single-piece tasks need no confirmation, so each is recorded as one piece
                    // entered.
                    foreach (var item in tasks)
                    {
                        item.EnteredPieces = 1;
                    }

                    IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

                    mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                    {
                        // Navigates to the delivery update only when no confirmed tasks remain or
                        // saved next tasks are pending.
                        if (Tasks.Count == 0 || _settingsProvider.LoadNextTasks()?.Count > 0)
                        {
                            await _navigationService.Navigate<UpdateDeliveryViewModel, object>(
                               CourierTasksParameter.From(tasks, ""));
                        }
                    }, true);
                }
            }

        }

        /// <summary>
        /// Collects slots still open as targets for moving tasks, then warns about slots with
        /// shipments that end within 15 minutes or have already ended. A sync is requested
        /// afterwards if a dialog moved tasks.
        /// </summary>
        public async Task RefreshTimeSlotClosingSoon()
        {
            List<Timeline> slots = new List<Timeline>();
            // Only slots whose end is still ahead can receive moved tasks.
            foreach (var item in TimeSlots)
            {
                DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);

                if (TimeSlotToTime - DateTime.Now > TimeSpan.FromMinutes(00))
                    slots.Add(item);
            }
            // Skipped while another time-slot dialog is open.
            if (_isClosedWarningDialog)
            {
                foreach (var item in TimeSlots)
                {
                    DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);
                    // True when the slot ends within the next 15 minutes; e.g. at 10:50 a slot
                    // ending 11:00 has 10 minutes left and qualifies, one ending 11:20 does not.
                    var isCheck = TimeSlotToTime - DateTime.Now <= TimeSpan.FromMinutes(15) &&
                                              TimeSlotToTime - DateTime.Now > TimeSpan.FromMinutes(00);
                    if (isCheck&& (item.NoShipments > 0))
                    {
                        // The warned slot cannot be offered as its own target. It stays out of the
                        // candidates for the rest of the loop, and the dialog is skipped when no
                        // other open slot is left.
                        if (slots.Contains(item))
                        {
                            slots.Remove(item);
                        }
                        if (slots.Count > 0)
                        {
                            await UpdateTimeSlotClosingIn15Minute(slots, item);
                        }
                    }
                    else if ((TimeSlotToTime - DateTime.Now <= TimeSpan.FromMinutes(00) && (item.NoShipments > 0)))
                    {
                        if (slots.Contains(item))
                        {
                            slots.Remove(item);
                        }
                        if (slots.Count > 0)
                        {
                            await UpdateTimeSlotClosed(slots, item);
                        }
                    }
                }
            }
            // localSync is set by the dialog methods after a move; the sync is requested once on
            // the main thread and the flag is cleared.
            if (localSync == true)
            {
                localSync = false;
                IMvxMainThreadDispatcher mvxMainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

                mvxMainThreadDispatcher.RequestMainThreadAction(() =>
                {
                    _myRouteViewModel.DoSync();
                }, true);
            }         
        }

        /// <summary>
        /// Shows the one-hour warning for each slot with shipments whose end is more than 15 but at
        /// most 60 minutes away; shorter times are left to RefreshTimeSlotClosingSoon.
        /// </summary>
        public async Task RefreshTimeSlotClosingInHour()
        {
            List<Timeline> slots = new List<Timeline>();
            foreach (var item in TimeSlots)
            {
                DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);
                if (TimeSlotToTime - DateTime.Now > TimeSpan.FromMinutes(00))
                    slots.Add(item);
            }
            if (_isClosedWarningDialog)
            {
                foreach (var item in TimeSlots)
                {
                    DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);
                    // E.g. at 10:00 a slot ending 10:45 (45 minutes) qualifies, one ending 10:10
                    // or 11:30 does not.
                    var isCheck = TimeSlotToTime - DateTime.Now <= TimeSpan.FromMinutes(60) &&
                                              TimeSlotToTime - DateTime.Now > TimeSpan.FromMinutes(15) && (item.NoShipments > 0);
                    if (isCheck && (item.NoShipments > 0))
                    {
                        await UpdateTimeSlotClosingInHour(item);
                    }
                }
            }
            if (localSync == true)
            {
                localSync = false;
                IMvxMainThreadDispatcher mvxMainThreadDispatcher = Mvx.Resolve<IMvxMainThreadDispatcher>();

                mvxMainThreadDispatcher.RequestMainThreadAction(() =>
                {
                    _myRouteViewModel.DoSync();
                }, true);
            }
        }
        /// <summary>
        /// Turns an "HH:mm" string into today's date at that time, e.g. "17:45" gives today 17:45;
        /// seconds are ignored and there is no rollover to the next day. A string without a colon
        /// or with non-numeric parts throws.
        /// </summary>
        public static DateTime GetTimeSlotDateTime(string str)
        {
            var timeSlot = str.Split(':');
          return  DateTime.Now.Date.Add(new TimeSpan(int.Parse(timeSlot[0]), int.Parse(timeSlot[1]), 0));

        }


        /// <summary>
        /// Set after tasks were moved to another slot; the next time-slot check consumes it and
        /// requests a sync.
        /// </summary>
        private bool localSync = false;

        /// <summary>
        /// Blocks other time-slot warnings only while the one-hour dialog is awaited.
        /// </summary>
        public async Task UpdateTimeSlotClosingInHour(Timeline timeline)
        {
                 
           #region Closed
            _isClosedWarningDialog = false;

            await _messageBoxService.Show1HourWarning(timeline);
           
            _isClosedWarningDialog = true;
            #endregion
        }


        /// <summary>
        /// Offers the open slots as new homes for the tasks of a slot ending within 15 minutes.
        /// </summary>
        public async Task UpdateTimeSlotClosingIn15Minute(List<Timeline> slots, Timeline timeline)
        {

            #region Closed

            _isClosedWarningDialog = false;
            var selectedTimeline = await _messageBoxService.Show15MinuteWarning(slots, timeline, false);

            // A null result means the user kept the slot and nothing is changed.
            if (selectedTimeline != null)
            {

                if (selectedTimeline != null)
                {
                    var taskWithNewTimeSlot = new TasksWithNewTimeSlot();
                    taskWithNewTimeSlot.TaskGuidList = new List<Guid>();
                    // Only confirmed (not started) tasks in the warned slot are moved; their slot
                    // id is changed locally before the server push.
                    foreach (var item in Tasks)
                    {
                        if (item.Model.TimeSlotId == timeline.Id)
                        {
                            item.Model.TimeSlotId = selectedTimeline.Id;
                            taskWithNewTimeSlot.TaskGuidList.Add(item.Model.Guid);
                        }
                    }

                    taskWithNewTimeSlot.TimeSlotId = selectedTimeline.Id;

                    try
                    {
                        // A failed push shows an error but keeps the local change, and the route
                        // refresh and sync request still happen.
                        await _asyncWebService.PushTasksWithTimeSlot(taskWithNewTimeSlot);
                    }
                    catch (Exception ex)
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"), ex.Message, ex);
                    }

                    _myRouteViewModel.RefreshRoute();

                    localSync = true;
                }
            }
            _isClosedWarningDialog = true;
            #endregion
        }


        /// <summary>
        /// Same flow as the 15-minute warning but for a slot whose end has passed, with the dialog
        /// in closed mode.
        /// </summary>
        public async Task UpdateTimeSlotClosed(List<Timeline> slots, Timeline timeline)
        {
            #region Closed

            _isClosedWarningDialog = false;
            var selectedTimeline = await _messageBoxService.Show15MinuteWarning(slots, timeline, true);

            if (selectedTimeline != null)
            {
                if (selectedTimeline != null)
                {
                    var taskWithNewTimeSlot = new TasksWithNewTimeSlot();
                    taskWithNewTimeSlot.TaskGuidList = new List<Guid>();
                    
                    foreach (var item in Tasks)
                    {
                        if (item.Model.TimeSlotId == timeline.Id)
                        {
                            item.Model.TimeSlotId = selectedTimeline.Id;
                             taskWithNewTimeSlot.TaskGuidList.Add(item.Model.Guid);
                            // Each moved task lowers the old slot's shipment count; e.g. moving 2
                            // tasks from a slot with NoShipments 2 leaves 0, so UpdateTimeSlots
                            // below can remove that past slot.
                            TimeSlots.FirstOrDefault(s => s.Id == timeline.Id).NoShipments -= 1;
                        }
                    }

                    taskWithNewTimeSlot.TimeSlotId = selectedTimeline.Id;

                    try
                    {
                        await _asyncWebService.PushTasksWithTimeSlot(taskWithNewTimeSlot);
                    }
                    catch (Exception ex)
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"), ex.Message, ex);
                    }

                    _myRouteViewModel.RefreshRoute();

                    localSync = true;
                }

            }
            _isClosedWarningDialog = true;
            // Runs whether or not tasks were moved, pruning slots that are over and now empty.
            UpdateTimeSlots();

            #endregion
        }


        #region UpdatePices

        private async void AcceptConfirmPieces()
        {
            // Collects the pending models, skipping null entries, and hands them all to the
            // delivery update screen.
            if (ConfirmPieces != null)
            {
                List<CourierTask> taskList = new List<CourierTask>();
                foreach (var item in ConfirmPieces)
                {
                    if (item?.Model != null)
                    {
                        taskList.Add(item.Model);
                    }
                }
                await _navigationService
                    .Navigate<UpdateDeliveryViewModel, object>(CourierTasksParameter.From(taskList, ""));

                // Clearing after navigation detaches the item change handlers through the property
                // setter.
                ConfirmPieces = null;
                taskList = null;
            }
        }

        #endregion

        /// <summary>
        /// Forces a full sync (both flags true) and reloads the lists on success; busy flags are
        /// reset in finally even after an error.
        /// </summary>
        public async void ManuallySyncImagesAsync()
        {
            try
            {
                _myRouteViewModel.SetIsBusy(true);
                IsBusy = true;
                await _taskAutoSync.Sync(true, true);

                LoadTasks();
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Deliveries_ErrorSyncing"));
            }
            finally
            {
                IsBusy = false;
                _myRouteViewModel.SetIsBusy(false);
            }
        }

        /// <summary>
        /// Cancels started tasks after a reason is picked, limited by the session's cancellation
        /// counter, then rebuilds the route and syncs. Everything runs on the main thread.
        /// </summary>
        public async void CancelAsync(CourierTask [] tasks)
        {
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

            mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {
                _myRouteViewModel.SetIsBusy(true);
                var cancelStartedTasksCount = _userSession.CancelStartedTasksCount;
                var isUnderLimit = false;

                // The counter is a string; e.g. "4" is under the limit and allows the cancel,
                // while "5", an empty or a missing value lead to the exceed message.
                if(!string.IsNullOrEmpty(_userSession.CancelStartedTasksCount) && int.Parse( _userSession.CancelStartedTasksCount) < 5)
                {
                    isUnderLimit = true;
                }

                if (isUnderLimit)
                {
                    try
                    {
                        var result = await _messageBoxService.ShowCancelReasonsQuestion(TranslationService.Format("Cancel_Reason"), "",
                        _settingsProvider.GetQuadetroSettings().StartTaskCancellationReasons.ToArray(),
                        TranslationService.Format("Cancel"), TranslationService.Format("Ok"));

                        // The chosen reason is taken from the settings list by the dialog's
                        // selected index.
                        var problemCode = _settingsProvider.GetQuadetroSettings().StartTaskCancellationReasons[result.selectedIndex];

                        if (!result.isOk)
                        {
                           _myRouteViewModel.SetIsBusy(false);
                            return;

                        }
                        else
                        {
                            // History entries are written only when the first task has no
                            // collection details; one entry is sent per task.
                            if (tasks[0].CollectionDetails == null)
                            {
                                foreach (CourierTask item in tasks)
                                {
                                    HistoryCall history = new HistoryCall();

                                    history.PiNumber = problemCode.PiNumber;
                                    history.ProblemCode = problemCode.ProblemCode;
                                    history.Comment1 = problemCode.Comments1;
                                    history.ShipmentId = item.ExternalId;
                                    history.UpdateEntity = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityCode;
                                    history.UserID = _userSession.UserName;

                                    await _asyncWebService.AddCallToHistory(history);
                                }
                            }

                            // The counts decide between clearing all started tasks and deleting
                            // only the given ones.
                            if (StartedTasks.Count == tasks.Count())
                            {
                                  _myRoute.DeleteStartedTasks();
                            }
                            else
                            {
                                _myRoute.DeleteSpacificStartedTasks(tasks);
                            }

                            //cancel started task count for LM
                            var num = int.Parse(_userSession.CancelStartedTasksCount);
                            // Each successful cancel raises the counter by one, moving the session
                            // towards the limit checked above.
                            _userSession.CancelStartedTasksCount = (num + 1).ToString();
                            RefreshStartedTasks();
                            // As in the constructor, saved next tasks are started once nothing is
                            // started and confirmed tasks remain, and the saved list is deleted
                            // first.
                            var nextTask = _settingsProvider.LoadNextTasks();
                            if (nextTask != null && _startedTasks.Count == 0 && _tasks.Count > 0)
                            {
                                _settingsProvider.DeleteNextTasks();

                                await _myRoute.RequiredStartTasks(nextTask.ToArray());

                                LoadTasks();
                            }
                            // The started list is cleared and rebuilt, and the whole screen
                            // reloaded, before syncing and clearing the location tracker's next
                            // tasks.
                            StartedTasks.Clear();
                            RefreshStartedTasks();
                            LoadTasks();
                            _myRoute.RefreshRoute();
                            _myRouteViewModel.DoSync();
                            _myRouteViewModel.SetIsBusy(false);
                            _locationTracker.ResetNextTasks();
                        }
                    }

                    catch (Exception exception)
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"), exception.Message,exception);

                        _myRouteViewModel.SetIsBusy(false);
                    }
                }
                else
                {
                    _messageBoxService.ShowError(TranslationService.Format("Error"), TranslationService.Format("Cancel_ExceedMessage"));

                    _myRouteViewModel.SetIsBusy(false);
                }
            }, true);
        }

        public void RefreshRoute()
        {
            _myRoute.RefreshRoute();
        }

        #region Change Time slot 

        public MvxCommand ChangeTimeSlotCommand => new MvxCommand(ChangeTimeSlot);

        /// <summary>
        /// Moves the selected confirmed tasks to a slot the user picks, pushes the change to the
        /// server and syncs.
        /// </summary>
        public void ChangeTimeSlot()
        {
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

            mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
            {

                List<WaybillWithTimeSlot> taskList = new List<WaybillWithTimeSlot>();
                foreach (var item in Tasks)
                {
                    if (item.IsSelected)
                    {
                        WaybillWithTimeSlot waybillWithTimeSlot = new WaybillWithTimeSlot();
                        // A task is identified by its delivery waybill, or its collection
                        // reference for collections; tasks without a slot are sent with slot id 0.
                        waybillWithTimeSlot.Waybill = item.Model.DeliveryDetails?.Hawb ?? item.Model.CollectionDetails?.CollectionReference;
                        if (item.Model.TimeSlotId.HasValue)
                        {
                            waybillWithTimeSlot.TimeSlotId = item.Model.TimeSlotId.Value;
                        }
                        else
                        {
                            waybillWithTimeSlot.TimeSlotId = 0;
                        }
                        taskList.Add(waybillWithTimeSlot);
                    }
                }


                // Only slots whose end is still ahead can be picked.
                List<Timeline> slots = new List<Timeline>();
                foreach (var item in TimeSlots)
                {
                    DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);

                    if (TimeSlotToTime - DateTime.Now > TimeSpan.FromMinutes(00))
                        slots.Add(item);
                }

                if (taskList.Count > 0 && slots.Count > 0)
                {
                    // With one open slot that is already the first selected task's slot, there is
                    // nothing to change and the method returns quietly.
                    if (slots.Count == 1 && slots[0].Id == taskList[0].TimeSlotId)
                        return;

                    _isClosedWarningDialog = false;
                    try
                    {
                    var result = await _messageBoxService.ShowTimeSlots(slots, taskList, true);

                    // On OK every selected task gets the picked slot and is deselected, and the
                    // server gets their Guids with the picked slot and the user's comment.
                    if (result.isOk)
                    {
                        var taskWithNewTimeSlot = new TasksWithNewTimeSlot();
                        taskWithNewTimeSlot.TaskGuidList = new List<Guid>();

                        foreach (var item in Tasks)
                        {
                            if (item.IsSelected)
                            {
                                item.Model.TimeSlotId=  (slots[result.selectedIndex].Id);
                                taskWithNewTimeSlot.TaskGuidList.Add(item.Model.Guid);
                                item.IsSelected = false;

                            }
                        } 
                        taskWithNewTimeSlot.TimeSlotId = slots[result.selectedIndex].Id;
                        taskWithNewTimeSlot.Comments = result.message;
                         await _asyncWebService.PushTasksWithTimeSlot(taskWithNewTimeSlot);
                         // A 200 ms pause is taken between the push and the sync request.
                         await Task.Delay(200);
                        _myRouteViewModel.DoSync();
                        
                    }

                    // The route is refreshed whether the user confirmed or cancelled.
                    _myRouteViewModel.RefreshRoute();

                    }
                    catch (Exception ex)
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"), ex.Message, ex);
                    }
                    finally
                    {
                        // Restores the flag even when the dialog or push failed, so time-slot
                        // warnings can show again.
                        _isClosedWarningDialog = true;
                    }

                }
                else
                {
                    // Shown both when nothing is selected and when no open slot remains.
                    _messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"),
                        _translationService.Format("Timeslot_NoTasksSelectedMessage"));

                }


            }
            , true);
        }

        /// <summary>
        /// Prunes slots like RefreshTimeSlots, but without reloading them from settings and only
        /// while confirmed tasks exist; any removal triggers a route refresh and a sync.
        /// </summary>
        private void UpdateTimeSlots()
        {
            _myRoute.RefreshSavedTasks();

            var isUpdated = false;
            List<Timeline> slots = new List<Timeline>();
            foreach (var item in TimeSlots.ToList())
            {
                DateTime TimeSlotToTime = GetTimeSlotDateTime(item.ToTime);
                var isExit = (Tasks.Any(x => x.Model.TimeSlotId == item.Id)) ? true : false;
                // E.g. at 12:00 a 09:00-11:00 slot with NoShipments 0 and no confirmed task
                // pointing at it is removed; with an empty confirmed list nothing is removed.
                if (TimeSlotToTime - DateTime.Now < TimeSpan.FromMinutes(00) && (item.NoShipments == 0 && !isExit) && Tasks.Count > 0)
                {
                   
                    TimeSlots.Remove(item);
                    isUpdated = true;

                }

            }


            if (isUpdated)
            {
                _myRouteViewModel.RefreshRoute();
                IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher = Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>();

                mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                {
                    _myRouteViewModel.DoSync();
                }
            , true);
            }
        }
        #endregion Change Time slot


        public async void ShowRequiredNext(CourierTask[] tasks)
        {
            // Only under StartTaskNewFlow: with confirmed tasks present, either no saved next-task
            // list or an empty one leads to required-task scanning; a non-empty saved list does
            // not.
            if (_settingsProvider.GetQuadetroSettings().EntityInformation.StartTaskNewFlow)
            {
                if (_tasks?.Count() > 0 && _settingsProvider.LoadNextTasks() == null)
                {
                    await _navigationService.Navigate<RequiredTaskScanningViewModel>();
                }
                else if (_settingsProvider.LoadNextTasks() != null && _tasks?.Count() > 0 && _settingsProvider.LoadNextTasks()?.Count() == 0)
                {
                    await _navigationService.Navigate<RequiredTaskScanningViewModel>();
                }
            }
        }
    }
}
