/*
 * Keeps a courier's route for the current trip and raises RouteChanged each time it is rebuilt.
 * Before the route is confirmed it builds an unconfirmed route: unordered tasks plus either a
 * scan-order sequence or a server-optimized sequence. After confirmation it builds a confirmed
 * route that leaves out tasks already started. Started tasks are held as groups in _startedTasks,
 * saved to a JSON file as lists of Guids, and reloaded by matching those Guids against the task
 * store. Task closure, trip changes and some notification types all lead back to GenerateRoute,
 * and any change to the started groups is also sent to the location tracker as its next tasks.
 * Time slots from settings are cut down to today's unexpired ones; confirming needs known slot
 * ids, and starting tasks moves them onto the earliest current slot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using MyRouteModel = Quadetro.Phone.Model.MyRoute;

namespace Quadetro.Phone.ServiceLayers.MyRoute
{
    public class MyRoute : IMyRoute
    {
        /// <summary>
        /// Settings key for the confirmed flag, so the flag survives restarts through the settings
        /// provider rather than living in this object.
        /// </summary>
        private const string HasConfirmedRouteSettingName = "HasConfirmedRoute";

        private readonly ILogger _logger = Logging.Logging.Get<MyRoute>();
        private readonly ISettingsProvider _settingsProvider;
        private readonly IUserSession _userSession;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ILocationTracker _locationTracker;
        private readonly IMvxFileStore _fileStore;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;

        /// <summary>
        /// Result of the last OptimizeUnconfirmedRoute call. Only the unconfirmed route reads it;
        /// it is cleared on revert and when the trip id goes away.
        /// </summary>
        private TaskOptimizationResult _optimizeResult;

        /// <summary>
        /// Relative name inside the MvvmCross file store; the file holds a JSON array of Guid
        /// arrays, one inner array per started group.
        /// </summary>
        private const string StartedTasksFileName = "StartedTasks.json";
        /// <summary>
        /// Each inner list is one group of tasks started together. A task counts as started while
        /// it is in any group.
        /// </summary>
        private readonly List<List<CourierTask>> _startedTasks = new List<List<CourierTask>>();
        /// <summary>
        /// Today's time slots sorted by start time, with those whose end time has passed removed.
        /// Index 0 is therefore the earliest slot still open. The list stays empty until
        /// RefreshTimeSlot succeeds.
        /// </summary>
        private List<Timeline> FilteredTimeSlots = new List<Timeline>();

        public MyRoute(INotificationService notificationService, ISettingsProvider settingsProvider, IUserSession userSession, IAsyncWebService asyncWebService, ITaskDataProvider taskDataProvider, ILocationTracker locationTracker, IMvxFileStore fileStore, IMessageBoxService messageBoxService, ITranslationService translationService)
        {
            _settingsProvider = settingsProvider;
            _userSession = userSession;
            _asyncWebService = asyncWebService;
            _taskDataProvider = taskDataProvider;
            _locationTracker = locationTracker;
            _fileStore = fileStore;
            _messageBoxService = messageBoxService;
            _translationService = translationService;

            // Handlers are attached before the initial load, so events that arrive later keep
            // route, started groups and GPS next tasks in step.
            _taskDataProvider.TaskClosed += TaskDataProvider_TaskClosed;
            notificationService.NotificationsAvailable += NotificationService_NotificationsAvailable;
            userSession.TripIdChanged += UserSession_TripIdChanged;

            // Started groups must be loaded before the first GenerateRoute, because the confirmed
            // route leaves out started tasks via IsTaskStarted.
            LoadStartedTasks();
            GenerateRoute();
            // Runs after the first route build, so FilteredTimeSlots is still empty during that
            // build; route generation does not read it.
            RefreshTimeSlot();
        }

        /// <summary>
        /// Rebuilds _startedTasks from the file by resolving each saved Guid against the task
        /// store. Guids with no matching task are dropped silently. A group whose tasks are all
        /// gone is still added, as an empty list. Read or parse errors are logged and leave
        /// whatever was already loaded.
        /// </summary>
        private void LoadStartedTasks()
        {
            try
            {
                if (!_fileStore.Exists(StartedTasksFileName))
                {
                    return;
                }

                using (var stream = _fileStore.OpenRead(StartedTasksFileName))
                {
                    using (var reader = new StreamReader(stream))
                    {
                        var json = reader.ReadToEnd();
                        try
                        {

                            var startedTasks = JsonConvert.DeserializeObject<List<List<Guid>>>(json);
                            if (startedTasks != null)
                            {
                                foreach (var startedTask in startedTasks)
                                {
                                    // Order inside a group follows the task store's order, not the
                                    // saved Guid order.
                                    var tasks = _taskDataProvider.GetAll().Where(t => startedTask.Contains(t.Guid)).ToList();
                                    _startedTasks.Add(tasks);
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            _logger.LogException("Error deserialising task", e, false, LogLevel.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException("Error loading started tasks", ex, false, LogLevel.Error);
            }
        }

        /// <summary>
        /// Clears the in-memory groups before reloading; without that, reloading would append a
        /// second copy of every group.
        /// </summary>
        public void RefreshSavedTasks()
        {
            _startedTasks?.Clear();
            LoadStartedTasks();
        }

        /// <summary>
        /// Writes the current groups as Guid lists. The existing file is deleted first, because
        /// OpenWrite on an existing file may not truncate older, longer content. If the write then
        /// fails, no file remains and the error is only logged.
        /// </summary>
        private void SaveStartedTasks()
        {
            try
            {

                DeleteStartedTasks();

                var json = JsonConvert.SerializeObject(_startedTasks.Select(t => t.Select(t2 => t2.Guid).ToList()).ToList());

                using (var stream = _fileStore.OpenWrite(StartedTasksFileName))
                {
                    using (var writer = new StreamWriter(stream))
                    {
                        writer.Write(json);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.LogException("Error saving started tasks", ex, false, LogLevel.Error);
            }
        }

        public void DeleteStartedTasks()
        {
            try
            {
                if (_fileStore.Exists(StartedTasksFileName))
                {
                    _fileStore.DeleteFile(StartedTasksFileName);
                }
            }
            catch (Exception ex)
            {
                _logger.LogException("Error deleting started tasks", ex, false, LogLevel.Error);
            }
        }

        /// <summary>
        /// Reuses the close handler for each task, so every task causes its own save, GPS update
        /// and route rebuild.
        /// </summary>
        public void DeleteSpacificStartedTasks(CourierTask[] tasks)
        {
            foreach (var task in tasks)
                TaskDataProvider_TaskClosed(this, task);
        }

        /// <summary>
        /// Removes a closed task from every started group and drops groups left empty. Tasks are
        /// matched with list Contains and Remove, so CourierTask equality decides the match. For
        /// example, groups [A] and [B, C] with A closed become [B, C]; closing C afterwards leaves
        /// [B].
        /// </summary>
        private void TaskDataProvider_TaskClosed(object sender, CourierTask courierTask)
        {
            var removeList = new List<List<CourierTask>>();

            // Removal from _startedTasks is postponed to the second loop because the list cannot
            // be changed while it is being enumerated.
            foreach (var startedTask in _startedTasks)
            {
                if (startedTask.Count == 1 && startedTask[0] == courierTask)
                {
                    removeList.Add(startedTask);
                }
                else if (startedTask.Contains(courierTask))
                {
                    startedTask.Remove(courierTask);
                }

                // Also catches groups that were already empty, such as those loaded from a file
                // whose tasks no longer exist.
                if (startedTask.Count == 0)
                {
                    removeList.Add(startedTask);
                }
            }

            foreach (var startedTask in removeList)
            {
                if (_startedTasks.Contains(startedTask))
                {
                    _startedTasks.Remove(startedTask);
                }
            }

            // GPS next tasks are updated without an immediate push, unlike StartTasks. They are
            // saved to file and the route is rebuilt so the confirmed route reflects the change.
            SetNextTasksForGps(false);
            SaveStartedTasks();
            GenerateRoute();
        }

        /// <summary>
        /// A new or changed trip id only rebuilds the route. Losing the trip id resets all per-trip
        /// state: the optimization, the started groups, the confirmed flag and the saved file.
        /// </summary>
        private void UserSession_TripIdChanged(object sender, EventArgs e)
        {
            if (_userSession.HasTripId)
            {
                GenerateRoute();
            }
            else
            {
                _optimizeResult = null;

                _startedTasks.Clear();
                HasConfirmedRoute = false;

                // With no trip and no confirmed flag, this sets both routes to null and still
                // raises RouteChanged.
                GenerateRoute();
                // Pushes an empty next-task list right away, because the started groups were just
                // cleared.
                SetNextTasksForGps(true);

                DeleteStartedTasks();
            }
        }

        /// <summary>
        /// Non-null only while no route is confirmed and a trip id exists.
        /// </summary>
        public MyRouteModel.UnconfirmedRoute UnconfirmedRoute { get; private set; }
        /// <summary>
        /// Non-null only while HasConfirmedRoute is true; GenerateRoute keeps the two routes
        /// exclusive.
        /// </summary>
        public MyRouteModel.ConfirmedRoute ConfirmedRoute { get; private set; }

        public bool HasConfirmedRoute
        {
            get { return _settingsProvider.GetBool(HasConfirmedRouteSettingName); }
            set { _settingsProvider.SetBool(HasConfirmedRouteSettingName, value); }
        }

        public event EventHandler RouteChanged;
        public event EventHandler TasksStarted;

        private void NotificationService_NotificationsAvailable(Notification[] notifications)
        {
            // Only trip assignment, optimization and new-task notifications change the task set
            // the route is built from; other types are ignored.
            if (notifications.Any(n => n.Type == NotificationType.TripAssigned || n.Type == NotificationType.TaskOptimized || n.Type == NotificationType.NewTask))
            {
                GenerateRoute();
            }
        }

        public void RefreshRoute()
        {
            GenerateRoute();
        }

        /// <summary>
        /// Rebuilds from the persisted confirmed flag and always raises RouteChanged, even when
        /// nothing changed. When the route is not confirmed and there is no trip, both routes end
        /// up null.
        /// </summary>
        private void GenerateRoute()
        {
            if (HasConfirmedRoute)
            {
                ConfirmedRoute = GenerateConfirmedRoute();
                UnconfirmedRoute = null;
            }
            else
            {
                UnconfirmedRoute = _userSession.HasTripId ? GenerateUnconfirmedRoute() : null;
                ConfirmedRoute = null;
            }

            RouteChanged?.Invoke(this, new EventArgs());
        }

        private MyRouteModel.ConfirmedRoute GenerateConfirmedRoute()
        {
            // Confirmed tasks are open collections and deliveries that are not in any started
            // group. Started tasks leave this list and come back only when their group is removed.
            var tasks = _taskDataProvider.GetAll().Where(t => (t.Type == CourierTaskType.Collection || t.Type == CourierTaskType.Delivery) && t.IsNewOrOpened && !IsTaskStarted(t) && t.Status != CourierTaskStatus.Closed).ToList();

            // The key t.ClosingSoonOrder == null sorts false before true, so tasks with an order
            // value come first, ascending. Tasks without one follow in their original order. For
            // example, orders null, 2, 1 become 1, 2, null.
            var tasksClosingSoon =
                tasks
                    .Where(TaskIsClosingSoon)
                    .OrderBy(t => t.ClosingSoonOrder == null)
                    .ThenBy(t => t.ClosingSoonOrder)
                    .ToList();

            return new MyRouteModel.ConfirmedRoute {Tasks = tasks, TasksClosingSoon = tasksClosingSoon};
        }

        /// <summary>
        /// Collections use ActionBefore and deliveries use PrefTimeTo. The task counts as closing
        /// soon when that time is less than one hour away, which includes deadlines already past.
        /// With the deadline 40 minutes ahead the result is true; 2 hours ahead gives false; 10
        /// minutes ago gives true. Other task types, closed tasks and missing deadlines give false.
        /// </summary>
        public static bool TaskIsClosingSoon(CourierTask courierTask)
        {
            if (courierTask.Status == CourierTaskStatus.Closed)
            {
                return false;
            }

            if (courierTask.Type == CourierTaskType.Collection)
            {
                return courierTask.ActionBefore != null && (courierTask.ActionBefore - DateTime.Now) < TimeSpan.FromHours(1);
            }

            if (courierTask.Type == CourierTaskType.Delivery)
            {
                return courierTask.PrefTimeTo != null && (courierTask.PrefTimeTo - DateTime.Now) < TimeSpan.FromHours(1);
            }

            return false;
        }

        /// <summary>
        /// Uses the same deadline fields as TaskIsClosingSoon, but is true only once the deadline
        /// is strictly before now.
        /// </summary>
        public static bool TaskIsPastClosed(CourierTask courierTask)
        {
            if (courierTask.Status == CourierTaskStatus.Closed)
            {
                return false;
            }

            if (courierTask.Type == CourierTaskType.Collection)
            {
                return courierTask.ActionBefore != null && courierTask.ActionBefore < DateTime.Now;
            }

            if (courierTask.Type == CourierTaskType.Delivery)
            {
                return courierTask.PrefTimeTo != null && courierTask.PrefTimeTo < DateTime.Now;
            }

            return false;
        }

        /// <summary>
        /// StartedTasks is a projection of _startedTasks, so the check against it passes whenever
        /// the field exists.
        /// </summary>
        private bool IsTaskStarted(CourierTask courierTask)
        {
            if (StartedTasks == null)
            {
                return false;
            }

            return _startedTasks.Any(t => t.Contains(courierTask));
        }

        /// <summary>
        /// Without an optimization, collections and deliveries with no original sequence (0) are
        /// unordered. Deliveries with a sequence form ScanOrderRoute, sorted by that sequence.
        /// After optimization, any new or opened task named in the result forms OptimizedRoute in
        /// server order, and the remaining open collections and deliveries are unordered.
        /// </summary>
        private MyRouteModel.UnconfirmedRoute GenerateUnconfirmedRoute()
        {
            if (_optimizeResult == null)
            {
                return new MyRouteModel.UnconfirmedRoute
                {
                    UnorderedTasks = _taskDataProvider.GetAll().Where(t => (t.Type == CourierTaskType.Collection || (t.Type == CourierTaskType.Delivery && t.OriginalSeq == 0)) && t.IsNewOrOpened && t.Status != CourierTaskStatus.Closed).ToList(),
                    ScanOrderRoute = _taskDataProvider.GetAll().Where(t => t.Type == CourierTaskType.Delivery && t.OriginalSeq != 0 && t.IsNewOrOpened && t.Status != CourierTaskStatus.Closed).OrderBy(t => t.OriginalSeq).ToList()
                };
            }

            return new MyRouteModel.UnconfirmedRoute
            {
                UnorderedTasks = _taskDataProvider.GetAll().Where(t => (t.Type == CourierTaskType.Collection || t.Type == CourierTaskType.Delivery) && t.IsNewOrOpened && !IsOptimized(t)).ToList(),
                OptimizedRoute = _taskDataProvider.GetAll().Where(t => IsOptimized(t) && t.IsNewOrOpened).OrderBy(OptimizationOrder).ToList()
            };
        }

        private bool IsOptimized(CourierTask courierTask)
        {
            if (_optimizeResult?.OptimizedTasks == null)
            {
                return false;
            }

            return _optimizeResult.OptimizedTasks.Any(o => o.Guid == courierTask.Guid);
        }

        /// <summary>
        /// Only called on tasks that already passed IsOptimized, so First always finds a match. For
        /// any other task, First would throw.
        /// </summary>
        private int OptimizationOrder(CourierTask courierTask)
        {
            return _optimizeResult.OptimizedTasks.First(o => o.Guid == courierTask.Guid).Order;
        }

        /// <summary>
        /// Marks every stored task as route-confirmed, copies its optimized order when there is
        /// one, then sets the persisted flag and rebuilds as a confirmed route.
        /// </summary>
        public void ConfirmRoute()
        {
            // Slot ids are checked against every loaded slot, including ones FilteredTimeSlots
            // dropped as expired. FilteredTimeSlots only decides whether the check runs at all.
            var timeFrames = _settingsProvider.LoadTimeSlots();
            RefreshTimeSlot();

            foreach (var courierTask in _taskDataProvider.GetAll().ToList())
            {
                // When current time slots exist, any task but a message that is not closed or
                // cancelled must carry a slot id present in the loaded slots. Otherwise a warning
                // is shown and confirmation stops.
                if (FilteredTimeSlots.Count > 0)
                {
                    if (courierTask.Status != CourierTaskStatus.Closed && courierTask.Status != CourierTaskStatus.Cancelled && courierTask.Type != CourierTaskType.Message)
                    {
                        if (courierTask.TimeSlotId == null || courierTask.TimeSlotId == 0)
                        {
                            _messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"), _translationService.Format("Message_ConfirmRoute"));
                            // Tasks handled earlier in this loop have already been stored as
                            // confirmed; returning here only leaves HasConfirmedRoute false.
                            return;
                        }
                        else
                        {
                            var res = timeFrames.TimeFrames.Any(x => x.Id == courierTask.TimeSlotId);
                            if (!res)
                            {
                                _messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"), _translationService.Format("Message_ConfirmRoute"));
                                return;
                            }
                        }
                    }
                }
                courierTask.RouteConfirmed = true;
                // Null when no optimization exists or the task is not in its result.
                courierTask.OptimizationOrdinal = _optimizeResult?.OptimizedTasks?.FirstOrDefault(o => o.Guid == courierTask.Guid)?.Order;
                _taskDataProvider.Store(courierTask);
            }

            HasConfirmedRoute = true;
            GenerateRoute();
        }

        /// <summary>
        /// Requires an unconfirmed route and a GPS fix; either failure throws with a translated
        /// message. The optimized result is kept in _optimizeResult, and the rebuild moves the
        /// matched tasks into OptimizedRoute.
        /// </summary>
        public async Task OptimizeUnconfirmedRoute()
        {
            if (UnconfirmedRoute == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeUnconfirmedMessage"));
            }

            if (_locationTracker.LastLocation == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeNoGpsMessage"));
            }

            _optimizeResult = await _asyncWebService.OptimizeTasks(_locationTracker.LastLocation.Latitude, _locationTracker.LastLocation.Longitude);

            GenerateRoute();
        }

        /// <summary>
        /// Unlike the unconfirmed case, the result is not kept in _optimizeResult. It only sets
        /// OptimizationOrdinal on the confirmed tasks in memory, without storing them or rebuilding
        /// the route. Tasks missing from the result get null.
        /// </summary>
        public async Task OptimizeConfirmedRoute()
        {
            if (ConfirmedRoute == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeConfirmedMessage"));
            }

            if (_locationTracker.LastLocation == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeNoGpsMessage"));
            }

            var optimizeResult = await _asyncWebService.OptimizeTasks(_locationTracker.LastLocation.Latitude, _locationTracker.LastLocation.Longitude);

            foreach (var task in ConfirmedRouteTasks)
            {
                task.OptimizationOrdinal = optimizeResult?.OptimizedTasks?.FirstOrDefault(o => o.Guid == task.Guid)?.Order;
            }
        }

        /// <summary>
        /// Throws unless an unconfirmed route exists and has been optimized. Clearing the result
        /// brings back the scan-order layout on the rebuild.
        /// </summary>
        public void RevertUnconfirmedRouteOptimization()
        {
            if (UnconfirmedRoute == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeUnconfirmedMessage"));
            }

            if (_optimizeResult == null)
            {
                throw new Exception(_translationService.Format("MyRoute_NoOptimizeNotOptimizedMessage"));
            }

            _optimizeResult = null;
            GenerateRoute();
        }

        /// <summary>
        /// Throws instead of returning empty when no route is confirmed, so callers must check
        /// ConfirmedRoute or HasConfirmedRoute first.
        /// </summary>
        public IEnumerable<CourierTask> ConfirmedRouteTasks
        {
            get
            {
                if (ConfirmedRoute == null)
                {
                    throw new Exception("There is no route confirmed");
                }

                return ConfirmedRoute.Tasks;
            }
        }

        public IEnumerable<CourierTask> TasksClosingSoon
        {
            get
            {
                if (ConfirmedRoute == null)
                {
                    throw new Exception("There is no route confirmed");
                }

                return ConfirmedRoute.TasksClosingSoon;
            }
        }

        /// <summary>
        /// Each enumeration copies the groups into new arrays, so callers cannot change
        /// _startedTasks through the result.
        /// </summary>
        public IEnumerable<CourierTask[]> StartedTasks
        {
            get { return _startedTasks.Select(t => t.ToArray()); }
        }

        /// <summary>
        /// Moves the tasks onto the earliest open slot when needed, stamps and stores a start date,
        /// asks about consignees when the tasks may differ, then adds the grouped tasks to the
        /// started groups. Returns false only when the user cancels the consignee dialog; by then
        /// each task's StartDate has already been stored.
        /// </summary>
        public async Task<bool> StartTasks(CourierTask[] tasks)
        {
            if (FilteredTimeSlots.Count > 0)
            {
                // Only the first task's slot is compared, so tasks must be non-empty whenever
                // current slots exist. If that slot differs from the earliest open slot, every
                // task is reassigned to the earliest open slot.
                if (tasks[0].TimeSlotId != FilteredTimeSlots[0].Id)
                {
                    RefreshTimeSlot();
                    await Task.Delay(200);
                    var tasksWithNewTimeSlot = new TasksWithNewTimeSlot();
                    tasksWithNewTimeSlot.TaskGuidList = new List<Guid>();
                    foreach (var item in tasks)
                    {
                        // The new slot id is set before the StartDate loop below, so the stored
                        // tasks carry the new slot even when the server push fails.
                        item.TimeSlotId = FilteredTimeSlots[0].Id;
                        tasksWithNewTimeSlot.TaskGuidList.Add(item.Guid);
                    }
                    tasksWithNewTimeSlot.TimeSlotId = FilteredTimeSlots[0].Id;
                    tasksWithNewTimeSlot.Comments = "Start Task";
                    try
                    {
                        await _asyncWebService.PushTasksWithTimeSlot(tasksWithNewTimeSlot);
                    }
                    catch (Exception ex)
                    {
                        // The tasks still start when the slot move does not reach the server.
                        _logger.LogException("Error pushing new time slot", ex, false, LogLevel.Error);
                    }
                }
            }
            foreach (var courierTask in tasks)
            {
                courierTask.StartDate = DateTime.Now;
                _taskDataProvider.Store(courierTask);
                await Task.Delay(200);
            }

            var recommendSameStop = false;

            // The check only runs for two or more tasks with no collection among them. Each
            // distinct (Mobile, Phone) pair is placed under true when both values are non-empty,
            // and under false otherwise.
            if (!tasks.Any(t => t.Type == CourierTaskType.Collection) && tasks.Length > 1)// For PUDO task user can choose to recommend differ stop
            {
                var pudoTask = tasks.Select(t => new { t.Mobile, t.Phone }).Distinct().ToLookup(pair => !string.IsNullOrEmpty(pair.Mobile) && !string.IsNullOrEmpty(pair.Phone));
                bool differentConsignees;

                // Two or more distinct complete pairs mean at least two different contacts, for
                // example (A, 1) and (B, 2).
                if (pudoTask[true].Count() > 1)
                {
                    differentConsignees = true;
                }
                else if (pudoTask[true].Count() == 1)
                {
                    var fullPair = pudoTask[true].First();
                    // With exactly one complete pair, the consignees differ only when some partial
                    // pair shares neither its mobile nor its phone. With no partial pairs they are
                    // the same.
                    differentConsignees = !pudoTask[false].All(pair => pair.Mobile == fullPair.Mobile || pair.Phone == fullPair.Phone);
                }
                else
                {
                    // With no complete pair, every pair lacks a value. If the first pair has an
                    // empty (not null) value, its length 0 is below 5 and the consignees count as
                    // different. Otherwise, they differ only when there is more than one distinct
                    // pair; for example, a lone (null, 12345678) gives false.
                    var emptyTask = pudoTask[false].FirstOrDefault();
                    if ((emptyTask != null && emptyTask.Mobile?.Length < 5) || (emptyTask != null && emptyTask.Phone?.Length < 5))
                    {
                        differentConsignees = true;
                    }
                    else
                    {
                        differentConsignees = pudoTask[false].Count() > 1;
                    }
                }

                // The question is skipped when any task with delivery details requires KYC and has
                // KYC details, so such tasks keep the separate grouping.
                if (differentConsignees && !tasks.Where(t => t.DeliveryDetails != null).Any(t => t.DeliveryDetails.KycDetails != null && t.DeliveryDetails.KycRequired))
                {
                    var dialogResult = await _messageBoxService.ShowQuestion(_translationService.Format("MyRoute_DifferentConsigneesTitle"), _translationService.Format("MyRoute_DifferentConsigneesMessage"), _translationService.Format("MyRoute_DifferentConsigneesSameStop"), _translationService.Format("MyRoute_DifferentConsigneesDifferentStop"), _translationService.Format("Cancel"), false);

                    switch (dialogResult)
                    {
                        case MessageBoxButtons.Button1:
                            recommendSameStop = true;
                            break;
                        // Cancel returns before anything is added to the started groups, the GPS
                        // tracker or the file.
                        case MessageBoxButtons.Button3:
                            return false;
                    }
                }
            }

            var contactGroupByPhoneNumber = new ContactGroupByPhoneNumber();
            // Button1 (same stop) picks the grouping for unrelated deliveries; otherwise the
            // default grouping is used. Each returned group becomes one started group.
            var startedTasks = recommendSameStop ? contactGroupByPhoneNumber.GroupUnrelatedDeliveries(tasks) : contactGroupByPhoneNumber.Group(tasks);

            foreach (var startedTask in startedTasks)
            {
                _startedTasks.Add(startedTask.ToList());
            }

            // The push is immediate here so the tracker learns about new started tasks at once.
            // The rebuild then removes these tasks from the confirmed route.
            SetNextTasksForGps(true);
            GenerateRoute();

            SaveStartedTasks();

            TasksStarted?.Invoke(this, new EventArgs());
            return true;
        }

        /// <summary>
        /// Same flow as StartTasks with two differences. The time-slot step is skipped for an empty
        /// array, and the consignee dialog has no cancel button. The method therefore always starts
        /// the tasks and returns true.
        /// </summary>
        public async Task<bool> RequiredStartTasks(CourierTask[] tasks)
        {
            if (FilteredTimeSlots.Count > 0 && tasks.Length != 0)
            {
                if (tasks[0].TimeSlotId != FilteredTimeSlots[0].Id)
                {
                    RefreshTimeSlot();
                    await Task.Delay(200);
                    var tasksWithNewTimeSlot = new TasksWithNewTimeSlot();
                    tasksWithNewTimeSlot.TaskGuidList = new List<Guid>();
                    foreach (var item in tasks)
                    {
                        item.TimeSlotId = FilteredTimeSlots[0].Id;
                        tasksWithNewTimeSlot.TaskGuidList.Add(item.Guid);
                    }
                    tasksWithNewTimeSlot.TimeSlotId = FilteredTimeSlots[0].Id;
                    tasksWithNewTimeSlot.Comments = "Start Task";
                    try
                    {
                        await _asyncWebService.PushTasksWithTimeSlot(tasksWithNewTimeSlot);
                    }
                    catch (Exception ex)
                    {
                        // The tasks still start when the slot move does not reach the server.
                        _logger.LogException("Error pushing new time slot", ex, false, LogLevel.Error);
                    }

                }
            }
            foreach (var courierTask in tasks)
            {
                courierTask.StartDate = DateTime.Now;
                _taskDataProvider.Store(courierTask);
                await Task.Delay(200);
            }

            var recommendSameStop = false;

            if (!tasks.Any(t => t.Type == CourierTaskType.Collection) && tasks.Length > 1)// For PUDO task user can choose to recommend differ stop
            {
                var pudoTask = tasks.Select(t => new { t.Mobile, t.Phone }).Distinct().ToLookup(pair => !string.IsNullOrEmpty(pair.Mobile) && !string.IsNullOrEmpty(pair.Phone));
                bool differentConsignees;

                if (pudoTask[true].Count() > 1)
                {
                    differentConsignees = true;
                }
                else if (pudoTask[true].Count() == 1)
                {
                    var fullPair = pudoTask[true].First();
                    differentConsignees = !pudoTask[false].All(pair => pair.Mobile == fullPair.Mobile || pair.Phone == fullPair.Phone);
                }
                else
                {
                    var emptyTask = pudoTask[false].FirstOrDefault();
                    if ((emptyTask != null && emptyTask.Mobile?.Length < 5) || (emptyTask != null && emptyTask.Phone?.Length < 5))
                    {
                        differentConsignees = true;
                    }
                    else
                    {
                        differentConsignees = pudoTask[false].Count() > 1;
                    }
                }

                if (differentConsignees && !tasks.Where(t => t.DeliveryDetails != null).Any(t => t.DeliveryDetails.KycDetails != null && t.DeliveryDetails.KycRequired))
                {
                    var dialogResult = await _messageBoxService.ShowQuestion(_translationService.Format("MyRoute_DifferentConsigneesTitle"), _translationService.Format("MyRoute_DifferentConsigneesMessage"), _translationService.Format("MyRoute_DifferentConsigneesSameStop"), _translationService.Format("MyRoute_DifferentConsigneesDifferentStop"));

                    // Either button leads to grouping; only Button1 changes it to the same-stop
                    // grouping.
                    switch (dialogResult)
                    {
                        case MessageBoxButtons.Button1:
                            recommendSameStop = true;
                            break;
                        case MessageBoxButtons.Button2:
                            break;
                    }
                }
            }

            var contactGroupByPhoneNumber = new ContactGroupByPhoneNumber();
            var startedTasks = recommendSameStop ? contactGroupByPhoneNumber.GroupUnrelatedDeliveries(tasks) : contactGroupByPhoneNumber.Group(tasks);

            foreach (var startedTask in startedTasks)
            {
                _startedTasks.Add(startedTask.ToList());
            }

            SetNextTasksForGps(true);
            GenerateRoute();

            SaveStartedTasks();

            TasksStarted?.Invoke(this, new EventArgs());
            return true;
        }

        public bool AnyTaskCannotBeCompleted(params CourierTask[] tasks)
        {
            // The result is false whenever nothing has been started. Otherwise it is true as soon
            // as any given task is in none of the started groups.
            if (_startedTasks.Count == 0 || _startedTasks.All(t => t.Count == 0))
            {
                return false;
            }

            foreach (var task in tasks)
            {
                if (!_startedTasks.Any(startedTask => startedTask.Contains(task)))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Recomputes the closing-soon list and replaces it only when a task has joined it. The
        /// check is a subset test, so tasks leaving the list alone do not count as a change. With
        /// old [A, B] and new [A], the method returns false and keeps [A, B]; with new [A, C], it
        /// returns true. ConfirmedRoute.Tasks is not refreshed here.
        /// </summary>
        public bool RefreshTasksClosingSoon()
        {
            if (ConfirmedRoute == null)
            {
                return false;
            }

            var tasksClosingSoon = GenerateConfirmedRoute().TasksClosingSoon;

            var tasksClosingSoonHasNotChanged = false;

            if (ConfirmedRoute.TasksClosingSoon != null)
            {
                tasksClosingSoonHasNotChanged = tasksClosingSoon.All(ConfirmedRoute.TasksClosingSoon.Contains);
            }

            if (tasksClosingSoonHasNotChanged)
            {
                return false;
            }

            ConfirmedRoute.TasksClosingSoon = tasksClosingSoon;
            return true;
        }

        /// <summary>
        /// pushNow is passed through to the tracker. Callers use true after starting tasks or
        /// clearing the trip, and false after a task closes.
        /// </summary>
        private void SetNextTasksForGps(bool pushNow)
        {
            var nextTasks = CreateNextTasks().ToArray();
            _locationTracker.SetNextTasks(nextTasks, pushNow);
        }

        private IEnumerable<NextTask> CreateNextTasks()
        {
            // Flattens all groups in order, so a task listed in two groups is sent twice.
            return _startedTasks.SelectMany(t => t).Select(CreateNextTask);
        }

        private NextTask CreateNextTask(CourierTask courierTask)
        {
            return new NextTask { TaskType = (int)courierTask.Type, ExternalId = courierTask.ExternalId };
        }

        /// <summary>
        /// Rebuilds FilteredTimeSlots from the saved slots. Exceptions, such as a null slot list or
        /// a malformed time, are swallowed and leave the previous list in place.
        /// </summary>
        public void RefreshTimeSlot()
        {
            try
            {
                var timeFrames = _settingsProvider.LoadTimeSlots();

                if (_settingsProvider.LoadTimeSlots() != null)
                {
                    FilteredTimeSlots = timeFrames.TimeFrames.OrderBy(x => GetTimeSlotDateTime(x.FromTime)).ToList();
                    foreach (var currentData in FilteredTimeSlots.ToList())
                    {
                        // A slot whose end time today is already past is removed. For example, at
                        // 10:15 a slot ending at 10:00 is dropped, while one ending at 10:30
                        // stays.
                        if ((GetTimeSlotDateTime(currentData.ToTime) - DateTime.Now) < TimeSpan.FromMinutes(0))
                        {
                            FilteredTimeSlots.Remove(currentData);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads "hours:minutes" as a time on today's local date, ignoring any further parts. For
        /// example, "14:05" and "14:05:30" both give today at 14:05:00. A missing part or a
        /// non-numeric value throws.
        /// </summary>
        public static DateTime GetTimeSlotDateTime(string str)
        {
            var strHour = str.Split(':');
            var dateAndTime = DateTime.Now;
            dateAndTime = dateAndTime.Date;
            var dt = dateAndTime.Add(new TimeSpan(Int32.Parse(strHour[0]), Int32.Parse(strHour[1]), 0));
            return dt;
        }
    }
}
