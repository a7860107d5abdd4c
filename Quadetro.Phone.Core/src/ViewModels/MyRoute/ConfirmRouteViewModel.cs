/*
 * Shows the unconfirmed route as two lists of selectable task view models: tasks whose TimeSlotId
 * matches a loaded time slot go in ScanOrderRoute, and the rest go in UnorderedTasks.
 * GenerateTasks builds both lists from IMyRoute, using the optimized order when there is one, and
 * RefreshUnorderTasks then moves each task into the list its slot match calls for. Optimizing,
 * reverting and confirming are passed on to IMyRoute, while busy state, search state and
 * refreshing come from the parent MyRouteViewModel. ChangeTimeSlotAsync gathers the selected
 * tasks, lets the user pick a slot in a dialog, checks the slot's capacity, reassigns the tasks,
 * pushes the change to the web service and then prunes slots that have ended.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

using System.Drawing;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    /// <summary>
    ///     The view model for the ConfirmRouteView.
    /// </summary>
    public class ConfirmRouteViewModel : MvxViewModel
    {
        #region Fields

        /// <summary>
        /// Parent view model shared with the route screen. It supplies IsBusy and its change event,
        /// the search flag, RefreshRoute, DoSync and exception handling.
        /// </summary>
        private readonly MyRouteViewModel _myRouteViewModel;
        private readonly IMyRoute _myRoute;
        private readonly INotificationService _notificationService;
        private readonly MvxCommand _confirmCommand;
        private readonly MvxCommand _confirmNoStateCommand;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ITranslationService _translationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IAsyncWebService _asyncWebService;
        public readonly IUserSession _userSession;
        #endregion

        #region Constructor
        /// <summary>
        ///     Initializes a new instance of the <see cref="ConfirmRouteViewModel" /> class.
        /// </summary>
        public ConfirmRouteViewModel(MyRouteViewModel myRouteViewModel, IMyRoute myRoute, INotificationService notificationService, IDeviceInfo deviceInfo, ISettingsProvider settingsProvider, ITranslationService translationService, IMessageBoxService messageBoxService, IMvxNavigationService navigationService, ITaskDataProvider taskDataProvider, IAsyncWebService asyncWebService, IUserSession userSession)
        {
            _myRouteViewModel = myRouteViewModel;
            _myRoute = myRoute;
            _notificationService = notificationService;
            // Built once, so its CanExecute result is only re-queried when RaiseCanExecuteChanged
            // is called, which GenerateTasks and RevertOptimization do. The no-state command below
            // has no predicate and always runs.
            _confirmCommand = new MvxCommand(ConfirmRoute, () => CanConfirm);
            _confirmNoStateCommand = new MvxCommand(ConfirmRoute);
            _deviceInfo = deviceInfo;
            _translationService = translationService;
            // Keeps the bound flags in step with the parent's busy state.
            _myRouteViewModel.IsBusyChanged += myRouteViewModel_IsBusyChanged;
            _settingsProvider = settingsProvider;
            _messageBoxService = messageBoxService;
            _taskDataProvider = taskDataProvider;
            _asyncWebService = asyncWebService;
            _userSession = userSession;
            _navigationService = navigationService;
            // Starts with an empty list so RefreshUnorderTasks still has something to match
            // against when LoadTimeSlots returns null. In that case no task matches a slot, so
            // every task ends in UnorderedTasks.
            TimeSlots = new List<Timeline>();
            GenerateTasks();
        }
        #endregion
        #region methods

        private const uint ColorGrayArgb = 0xFF808080;  // ARGB gray (255, 128, 128, 128)
        private const uint ColorRedArgb = 0xFFFF0000;   // ARGB red (255, 255, 0, 0)


        public void RefreshTimeSlots()
        {
            // When no slots are stored, TimeSlots keeps its previous value.
            if (_settingsProvider.LoadTimeSlots() != null)
            {
                TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames;
                // Sorts by start time and then by end time, each read as a time on today's date.
                // For example, 08:00–10:00 and 08:00–09:00 share a start, so the 09:00 slot comes
                // first.
                TimeSlots = TimeSlots.OrderBy(x => GetTimeSlotDateTime(x.FromTime)).ThenBy(y => GetTimeSlotDateTime(y.ToTime)).ToList();
            }
        }
        private void GenerateTasks()
        {
            //timeslot editing code
            RefreshTimeSlots();
            // OptimizedRoute is null unless the route is optimized. ScanOrderRoute is the list the
            // screen shows and splits into time slots: the scan order, or a copy of OptimizedRoute.
            if (_myRoute.UnconfirmedRoute.OptimizedRoute == null)
            {
                // Without optimization, the scan-order tasks are sorted by their OriginalSeq.
                UnorderedTasks = _myRoute.UnconfirmedRoute.UnorderedTasks.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).ToList();
                ScanOrderRoute = _myRoute.UnconfirmedRoute.ScanOrderRoute.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).OrderBy(t => t.Model.OriginalSeq).ToList();
                OptimizedRoute = null;
            }
            else
            {
                UnorderedTasks = _myRoute.UnconfirmedRoute.UnorderedTasks.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).ToList();
                OptimizedRoute = _myRoute.UnconfirmedRoute.OptimizedRoute.Select(t => new SelectableTaskViewModel(t, TaskSelected, _translationService, _messageBoxService, _navigationService)).ToList();
                // A new list that holds the same task view model objects. Removing an item from
                // ScanOrderRoute leaves OptimizedRoute unchanged, but a change to a task's state
                // shows in both.
                ScanOrderRoute = OptimizedRoute.ToList();
            }
            // Has to run after both lists exist and before the change notifications, so the view
            // only sees the final split between the lists.
            RefreshUnorderTasks();
            RaisePropertyChanged(() => UnorderedTasks);
            RaisePropertyChanged(() => ScanOrderRoute);
            RaisePropertyChanged(() => OptimizedRoute);
            RaisePropertyChanged(() => HasNoTasks);
            RaisePropertyChanged(() => CanOptimize);
            RaisePropertyChanged(() => CanConfirm);
            _confirmCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Re-splits the existing view models by time slot without rebuilding them. It runs after
        /// GenerateTasks and can be called from outside this class once TimeSlots or a task's
        /// TimeSlotId has changed.
        /// </summary>
        public void RefreshUnorderTasks()
        {
            //----update notification flags---
            foreach (var item in ScanOrderRoute.Where(x => x.Model.NotificationFlag != null).ToList())
            {
                if (ScanOrderRoute.Count > 0)
                {
                    // Copies the model's notification flag to the view model's NFlag. The lookup
                    // is by Guid and updates only the first task with that Guid.
                    ScanOrderRoute.First(x => x.Model.Guid.Equals(item.Model.Guid)).NFlag = item.Model.NotificationFlag;
                }
            }

            //---move tasks with a time slot out of unordered---
            foreach (var item in UnorderedTasks.ToList())
            {
                // Iterates over a copy because items are removed inside the loop. A task stays out
                // of UnorderedTasks only when its TimeSlotId equals the Id of a loaded slot.
                if (TimeSlots.Any(x => x.Id == item.Model.TimeSlotId))
                {
                    UnorderedTasks.Remove(item);
                    // Keeps a task that is already in ScanOrderRoute from being added twice.
                    if (!ScanOrderRoute.Contains(item))
                    {
                        ScanOrderRoute.Add(item);
                    }

                }
            }

            //---move tasks without a time slot back to unordered---
            foreach (var item in ScanOrderRoute.ToList())
            {
                // The reverse pass. After both passes, a task with a matching slot sits only in
                // ScanOrderRoute and any other task sits only in UnorderedTasks.
                if (!TimeSlots.Any(x => x.Id == item.Model.TimeSlotId))
                {
                    ScanOrderRoute.Remove(item);
                    if (!UnorderedTasks.Contains(item))
                    {
                        UnorderedTasks.Add(item);
                    }
                }
            }
        }

        #endregion
        #region Properties
        /// <summary>
        ///     Gets the unordered routed tasks.
        /// </summary>
        /// <value>The unordered routed tasks.</value>
        public List<SelectableTaskViewModel> UnorderedTasks { get; set; }

        #region Declarations

        public List<SelectableTaskViewModel> ScanOrderRoute { get; set; }

        public List<SelectableTaskViewModel> OptimizedRoute { get; set; }

        public List<Timeline> TimeSlots { get; set; }



        #endregion

        /// <summary>
        ///     Gets a flag indicating if there are no tasks.
        /// </summary>
        /// <value><c>true</c> if there are no tasks and nothing is busy, <c>false</c> if not.</value>
        public bool HasNoTasks
        {
            // A null list counts as empty. The result is true only when all three lists are empty
            // and the parent is not busy, so an empty route shows no "no tasks" state while it is
            // loading.
            get { return UnorderedTasks?.Any() != true && ScanOrderRoute?.Any() != true && OptimizedRoute?.Any() != true && !_myRouteViewModel.IsBusy; }
        }

        /// <summary>
        ///     Gets a flag indicating if confirming is allowed.
        /// </summary>
        /// <value><c>true</c> if the tasks can be confirmed, <c>false</c> if not.</value>
        public bool CanConfirm
        {
            // Uses the same test as CanOptimize below.
            get { return !_myRouteViewModel.IsBusy && !HasNoTasks; }
        }

        public System.Drawing.Color StatusColor
        {
            get
            {
                // Red when every task has a matching slot and UnorderedTasks is empty, gray
                // otherwise. The unchecked cast turns the uint constant into the negative int that
                // FromArgb expects, since 0xFFFF0000 is larger than int.MaxValue. The view is told
                // of changes only from the busy handler and from UpdateTimeSlotsAsync.
                return UnorderedTasks.Count == 0
                        ? Color.FromArgb(unchecked((int)ColorRedArgb))
                        : Color.FromArgb(unchecked((int)ColorGrayArgb));
            }
        }

        /// <summary>
        ///     Gets a flag indicating if optimizing is allowed.
        /// </summary>
        /// <value><c>true</c> if the tasks can be optimized, <c>false</c> if not.</value>
        public bool CanOptimize
        {
            get { return !_myRouteViewModel.IsBusy && !HasNoTasks; }
        }

        /// <summary>
        ///     Gets the command to optimize the route.
        /// </summary>
        /// <value>The command which optimizes the route.</value>
        public ICommand OptimizeRouteCommand
        {
            // Returns a new command on every read. Its CanExecute checks CanOptimize at the moment
            // the view asks.
            get { return new MvxCommand(OptimizeRoute, () => CanOptimize); }
        }

        public ICommand RevertOptimizationCommand
        {
            get { return new MvxCommand(RevertOptimization); }
        }

        /// <summary>
        ///     Gets the command to confirms the route.
        /// </summary>
        /// <value>The command which confirms the route.</value>
        public MvxCommand ConfirmRouteCommand
        {
            get { return _confirmCommand; }
        }

        public MvxCommand OptimizedConfirmRouteCommand
        {
            // Runs the same ConfirmRoute as ConfirmRouteNoStateCommand, with no CanExecute check,
            // but as a new instance on each read.
            get { return new MvxCommand(ConfirmRoute); }
        }

        /// <summary>
        ///     Gets the command to confirms the route without checking the state.
        /// </summary>
        /// <value>The command which confirms the route.</value>
        public MvxCommand ConfirmRouteNoStateCommand
        {
            get { return _confirmNoStateCommand; }
        }

        public ICommand ScanTimeSlotTasksCommand
        {
            get { return new MvxCommand(ScanTasks); }
        }

        #endregion

        public async void ScanTasks()
        {
            await _navigationService.Navigate<TimeSlotRunsheetViewModel>();
        }

        /// <summary>
        /// Turns the parent's search mode on. TaskSelected turns it off again.
        /// </summary>
        public void Search()
        {
            _myRouteViewModel.MyRouteSearch.IsSearching = true;
        }

        /// <summary>
        ///     Optimizes the unconfirmed route.
        /// </summary>
        public async void OptimizeRoute()
        {
            try
            {
                // Asks for GPS to be enabled before the route is optimized.
                _deviceInfo.RequestEnableGps(120);
                // Marks the parent busy and raises the flags before the await, so Confirm and
                // Optimize are disabled while the optimization runs.
                _myRouteViewModel.SetIsBusy(true);
                RaisePropertyChanged(() => CanConfirm);
                RaisePropertyChanged(() => CanOptimize);
                await _myRoute.OptimizeUnconfirmedRoute();
                _notificationService.DisplayInAppNotification(_translationService.Format("MyRoute_OptimizationComplete"));
            }
            catch (Exception ex)
            {
                _myRouteViewModel.HandleException(ex, _translationService.Format("MyRoute_OptimizationError"));
            }
            finally
            {
                // Runs on success and on failure alike. It clears the busy state and rebuilds the
                // lists from whatever route IMyRoute now holds.
                _myRouteViewModel.SetIsBusy(false);
                GenerateTasks();
            }
        }

        public void RevertOptimization()
        {
            // Restores the unoptimized route, then GenerateTasks rebuilds the lists with
            // OptimizedRoute set to null.
            _myRoute.RevertUnconfirmedRouteOptimization();
            _confirmCommand.RaiseCanExecuteChanged();
            GenerateTasks();
        }

        public void ConfirmRoute()
        {
            // Confirms the route held by IMyRoute. Nothing is refreshed here.
            _myRoute.ConfirmRoute();
        }

        /// <summary>
        /// The busy state feeds HasNoTasks, CanConfirm and CanOptimize, so all of them are raised
        /// again here.
        /// </summary>
        private void myRouteViewModel_IsBusyChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => CanOptimize);
            RaisePropertyChanged(() => CanConfirm);
            RaisePropertyChanged(() => HasNoTasks);
            RaisePropertyChanged(() => StatusColor);
        }

        public MvxCommand ChangeTimeSlotCommand
        {
            get { return new MvxCommand(ChangeTimeSlotAsync); }
        }

        public void ChangeTimeSlotAsync()
        {
            // The whole flow runs on the main thread because it shows dialogs and changes the
            // bound lists.
            Mvx.IoCProvider.Resolve<IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
            {
                var waybills = new List<WaybillWithTimeSlot>();
                // Each selected task becomes a waybill entry. Its number is the delivery Hawb or,
                // if that is missing, the collection reference, and a task with no time slot is
                // sent as slot 0.
                foreach (var task in UnorderedTasks)
                {
                    if(task.IsSelected)
                    {
                        WaybillWithTimeSlot waybill = new WaybillWithTimeSlot();
                        waybill.Waybill = (task.Model.DeliveryDetails?.Hawb) ?? (task.Model.CollectionDetails?.CollectionReference);
                        if (task.Model.TimeSlotId.HasValue)
                        {
                            waybill.TimeSlotId = (int)task.Model.TimeSlotId;
                        }
                        else
                        {
                            waybill.TimeSlotId = 0;
                        }                       
                        waybills.Add(waybill);
                    }
                }
                foreach (var task in ScanOrderRoute)
                {
                    if (task.IsSelected)
                    {
                        WaybillWithTimeSlot waybill = new WaybillWithTimeSlot();
                        waybill.Waybill = (task.Model.DeliveryDetails?.Hawb) ?? (task.Model.CollectionDetails?.CollectionReference);
                        if (task.Model.TimeSlotId.HasValue)
                        {
                            waybill.TimeSlotId = (int)task.Model.TimeSlotId;
                        }
                        else 
                        {
                            waybill.TimeSlotId = 0;
                        }
                        waybills.Add(waybill);
                    }
                }
                // When nothing is selected, a warning is shown and no refresh happens.
                if (waybills.Count > 0)
                {
                    // selectedIndex indexes into the sorted TimeSlots list, and message becomes
                    // the comments sent to the server.
                    var dialogResult = await _messageBoxService.ShowTimeSlots(TimeSlots, waybills, false);
                    if (dialogResult.isOk)
                    {
                        TasksWithNewTimeSlot taskWithNewTimeSlot = new TasksWithNewTimeSlot();
                        taskWithNewTimeSlot.TaskGuidList = new List<Guid>();
                        // The count is the selected tasks in both lists plus the slot's current
                        // NoShipments. For example, 3 selected and 8 already in a slot with a
                        // maximum of 10 gives 11, which is over 10, so the error is shown and the
                        // method returns before anything changes or is refreshed.
                        int SelectedCount = UnorderedTasks.Where(x => x.IsSelected).Count() + ScanOrderRoute.Where(x => x.IsSelected).Count() + TimeSlots[dialogResult.selectedIndex].NoShipments;
                        if (TimeSlots[dialogResult.selectedIndex].MaxNoShipments != null && SelectedCount > TimeSlots[dialogResult.selectedIndex].MaxNoShipments)
                        {
                            _messageBoxService.ShowError("ERROR", TimeSlots[dialogResult.selectedIndex].Name + " have capacity " + (" for " + TimeSlots[dialogResult.selectedIndex].MaxNoShipments) + " Shipments.");
                            return;
                        }
                        // Selected unordered tasks get the new slot, are deselected and move
                        // straight into ScanOrderRoute.
                        foreach (var task in UnorderedTasks.ToList())
                        {
                            if (task.IsSelected)
                            {
                                task.Model.TimeSlotId = TimeSlots[dialogResult.selectedIndex].Id;
                                taskWithNewTimeSlot.TaskGuidList.Add(task.Model.Guid);
                                task.IsSelected = false;
                                task.Model.OriginalSeq = 5; // setting AA tasks to highest priority will be unordered, will be changed back when list is refreshed.
                                ScanOrderRoute.Add(task);
                                UnorderedTasks.Remove(task);
                            }
                        }
                        // Tasks already in ScanOrderRoute only get the new slot id and are
                        // deselected. They stay where they are.
                        foreach (var task in ScanOrderRoute.ToList())
                        {
                            if (task.IsSelected)
                            {
                                task.Model.TimeSlotId = TimeSlots[dialogResult.selectedIndex].Id;
                                taskWithNewTimeSlot.TaskGuidList.Add(task.Model.Guid);
                                task.IsSelected = false;
                            }
                        }
                        taskWithNewTimeSlot.TimeSlotId = TimeSlots[dialogResult.selectedIndex].Id;
                        taskWithNewTimeSlot.Comments = dialogResult.message;
                        try
                        {
                            // When the push fails, the error is shown but the local slot changes
                            // stay, and the refresh below still runs.
                            await _asyncWebService.PushTasksWithTimeSlot(taskWithNewTimeSlot);
                        }
                        catch (Exception ex)
                        {
                            _messageBoxService.ShowError(_translationService.Format("Error"), ex.Message, ex);
                        }
                    }
                    // Runs after a confirmed change and after a cancelled dialog alike. It waits
                    // 200 ms, asks the parent to refresh the route and then prunes expired slots.
                    await Task.Delay(200);
                    _myRouteViewModel.RefreshRoute();
                    UpdateTimeSlotsAsync();
                }
                else
                {
                    _messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"), _translationService.Format("Timeslot_NoTasksSelectedMessage"));
                }
            }, true);
        }

        /// <summary>
        /// All tasks in both lists. When UnorderedTasks is null, this read triggers GenerateTasks
        /// and returns an empty list.
        /// </summary>
        public List<SelectableTaskViewModel> Tasks
        {
            get
            {
                if (UnorderedTasks != null)
                    return UnorderedTasks.Concat(ScanOrderRoute).ToList();
                else
                {
                    GenerateTasks();
                    return new List<SelectableTaskViewModel>();
                }
            }
        }

        #region Delegates

        /// <summary>
        /// Callback given to every SelectableTaskViewModel. Selecting a task ends search mode.
        /// </summary>
        private void TaskSelected(SelectableTaskViewModel task)
        {
            if (_myRouteViewModel.MyRouteSearch.IsSearching)
            {
                _myRouteViewModel.MyRouteSearch.IsSearching = false;
            }

        }
        #endregion
        #region TimeSlots
        /// <summary>
        /// Runs synchronously. It reloads the slots and then drops, from the in-memory list only,
        /// each slot that has ended, has NoShipments of 0 and has no task assigned. For example, at
        /// 14:30 an empty 12:00–14:00 slot with no task is removed.
        /// </summary>
        private void UpdateTimeSlotsAsync()
        {
            RefreshTimeSlots();
            bool dirtyFlag = false;

            foreach (var slot in TimeSlots.ToList())
            {
                // A negative difference means the slot's end time is earlier than now.
                if ((GetTimeSlotDateTime(slot.ToTime) - DateTime.Now) < TimeSpan.FromMinutes(0))
                {
                    if (slot.NoShipments == 0)
                    {
                        if (!Tasks.Any(x => x.Model.TimeSlotId == slot.Id))
                        {
                            if (Tasks.Count > 0) // only if there are any tasks
                            {
                                TimeSlots.Remove(slot);
                                dirtyFlag = true;
                            }
                        }
                    }
                }
            }

            // When a slot was removed, the parent refreshes the route and DoSync is queued on the
            // main thread.
            if (dirtyFlag)
            {
                _myRouteViewModel.RefreshRoute();
                Mvx.IoCProvider.Resolve<IMvxMainThreadDispatcher>().RequestMainThreadAction(() =>
                {
                    _myRouteViewModel.DoSync();
                });
            }

            RaisePropertyChanged(() => StatusColor);
        }


        /// <summary>
        /// Reads "HH:mm" as that time on today's date, ignoring any further parts. For example,
        /// "09:30" gives today at 09:30 and "24:00" gives midnight tomorrow. A string without a
        /// colon, or with parts that are not numbers, throws.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            string[] parts = str.Split(':');
            return DateTime.Now.Date.Add(new TimeSpan(int.Parse(parts[0]), int.Parse(parts[1]), 0));
        }
        #endregion
        /// <summary>
        /// Opens the runsheets screen.
        /// </summary>
        public async void ShowRunsheets()
        {
            await _navigationService.Navigate<RunsheetsViewModel>();
        }

        /// <summary>
        /// Opens the new collection screen.
        /// </summary>
        public async void ShowNewCollection()
        {
            await _navigationService.Navigate<NewCollectionViewModel>();
        }
    }
}
