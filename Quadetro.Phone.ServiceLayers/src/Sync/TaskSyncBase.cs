/*
 * Carries out one two-way sync between the local task store and the web service. SyncAsync pushes
 * changed tasks, then survey answers, then photos, and only after that pulls tasks and survey
 * sessions and stores them. Counts gathered along the way fill a TaskSyncResult, which
 * PushNotifcations turns into notifications and in-app toasts. Task push failures are caught
 * inside PushTasksAsync, while failures in the other pushes and in the pulls propagate out of
 * SyncAsync and end the pass at that step. The read-only properties query the same store to report
 * what is still pending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Mappers;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using MvvmCross;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.Sync
{
    public abstract class TaskSyncBase
    {
        private readonly IAsyncWebService _asyncWebService;

        private readonly ITaskDataProvider _taskDataProvider;

        private readonly INotificationService _notificationService;
        private readonly ILocationTracker _locationTracker;
        private readonly IMapper<CourierTask, PushCourierTask> _taskMapper;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ISettingsProvider _settingsProvider;
        private readonly ILogger _logger = Logging.Logging.Get(typeof(TaskSyncBase));
        private ITranslationService _translationService;
        /// <summary>
        /// Resolved from the MvvmCross container on first use and then cached in
        /// _translationService.
        /// </summary>
        private ITranslationService TranslationService => _translationService ??= Mvx.IoCProvider.Resolve<ITranslationService>();

        internal TaskSyncBase(IDeviceInfo deviceInfo, ISettingsProvider settingsProvider,
            IAsyncWebService asyncWebService, ITaskDataProvider taskDataProvider,
            INotificationService notificationService, ILocationTracker locationTracker,
            IMapper<CourierTask, PushCourierTask> taskMapper)
        {
            _deviceInfo = deviceInfo;
            _asyncWebService = asyncWebService;
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            _locationTracker = locationTracker;
            _taskMapper = taskMapper;
            _settingsProvider = settingsProvider;
            // Assigned onto the injected web service instance itself, so the validator is set on
            // that shared object rather than kept in this class.
            _asyncWebService.ServerDateValidation = new ServerDateValidationThrowException(settingsProvider);
        }

        public async Task SyncAsync(bool manualSync, bool forceImageSync)
        {
            await _logger.LogAsync("Starting sync");

            var result = new TaskSyncResult();

            var pushResult = await PushTasksAsync();

            result.DeliveriesPushed = pushResult.DeliveriesPushed;
            result.CollectionsPushed = pushResult.CollectionsPushed;
            result.MessagesPushed = pushResult.MessagesPushed;

            await PushSurveyAnswersAsync();
            await PushPhotosAsync();

            // taskGuids is taken before cancelled tasks are dropped, so the handshake below covers
            // every pulled task, including those filtered out.
            var tasks = (await _asyncWebService.PullTasksAsync()).ToList();
            var taskGuids = tasks.Select(t => t.Guid).ToList();

            // Counts every cancelled task pulled, but the next line drops only cancelled tasks
            // with no local copy, so a cancelled task already stored is kept and passed to Store.
            // Example: 5 pulled, 2 of them cancelled, one of those stored locally, gives
            // TasksCancelled 2 and leaves 4 tasks.
            result.TasksCancelled = tasks.Count(t => t.Status == CourierTaskStatus.Cancelled);
            tasks.RemoveAll(t => t.Status == CourierTaskStatus.Cancelled && _taskDataProvider.GetTask(t.Guid) == null);

            await _logger.LogAsync("Pulled {0} tasks", tasks.Count);

            if (taskGuids.Count > 0)
            {
                await _asyncWebService.HandshakeAsync(taskGuids);
                await _logger.LogAsync("Handshake completed for {0} tasks", tasks.Count);
            }
            else
            {
                await _logger.LogAsync("Skipping task pull handshake as there are no tasks pulled.");
            }

            if (tasks.Count > 0)
            {
                // Copies the notification and hold fields from the stored task with the same Guid
                // onto each pulled task, so the stored values of these fields carry into what
                // Store receives; the Count check skips the lookup when the store is empty.
                foreach (var task in tasks)
                {
                    if (_taskDataProvider.GetAll().Count() > 0)
                    {
                        var localTask = _taskDataProvider.GetAll().FirstOrDefault(x => x.Guid.Equals(task.Guid));
                        if (localTask != null)
                        {
                            task.HasNotificationFlag = localTask.HasNotificationFlag;
                            task.NotificationFlag = localTask.NotificationFlag;
                            task.IsHoldForPickups = localTask.IsHoldForPickups;
                            task.HasNewTimeFromNotification = localTask.HasNewTimeFromNotification;
                        }
                    }
                }
                // Must run before the Store loop: it counts a task as new only if its Guid is not
                // yet stored, so after storing every pulled count would be zero.
                UpdateTaskSyncResult(result, tasks);

                foreach (var task in tasks)
                {
                    _taskDataProvider.Store(task);
                }
            }

            var surveySessions = await _asyncWebService.PullSurveySessions();
            _taskDataProvider.StoreSurveySessions(surveySessions);
            // The single & evaluates PushNotifcations even when manualSync is false, so
            // notifications and toasts are raised on every pass; the completion toast is added
            // only for a manual sync that produced none.
            if (PushNotifcations(result) == 0 & manualSync)
            {
                InvokeToast(TranslationService.Format("TaskSync_SyncComplete"));
            }
            InvokeAnalyticsSyncEvent();
        }

        private async Task<TaskSyncResult> PushTasksAsync()
        {
            // Counts stay zero unless the push and the marking loop both finish; any exception is
            // caught and this zeroed result is returned, so no "sent" toasts appear and SyncAsync
            // carries on with the other steps.
            var result = new TaskSyncResult();
            try
            {
                var syncTasks = _taskDataProvider.GetAllSyncTasks().ToList();
                var pushTasks = syncTasks.Select(t => _taskMapper.Map(t)).ToArray();

                if (pushTasks.Length == 0)
                {
                    await _logger.LogAsync("Skipping task push as there are no tasks.");
                    return result;
                }

                _logger.Log("Pushing {0} tasks, deliveries: {1}, collections: {2}",
                    LogLevel.Message, pushTasks.Length,
                    pushTasks.Count(t => t.Type == CourierTaskType.Delivery),
                    pushTasks.Count(t => t.Type == CourierTaskType.Collection));

                await _asyncWebService.PushTasksAsync(pushTasks);

                foreach (var syncTask in pushTasks)
                {
                    // Each pushed item is matched back to its source task by Guid to mark it
                    // synced; First throws if nothing matches, and that lands in the catch below.
                    _taskDataProvider.Synced(syncTasks.First(t => t.Guid == syncTask.Guid));
                }

                result.CollectionsPushed = pushTasks.Count(t => t.Type == CourierTaskType.Collection);
                result.DeliveriesPushed = pushTasks.Count(t => t.Type == CourierTaskType.Delivery);
                result.MessagesPushed = pushTasks.Count(t => t.Type == CourierTaskType.Message);

                _logger.Log("Task push result, deliveries pushed: {0}, collections pushed: {1}", LogLevel.Message,
                    result.DeliveriesPushed, result.CollectionsPushed);
            }
            catch (Exception)
            {

            }
            return result;
        }

        private async Task PushPhotosAsync()
        {
            // Each task's photos go up in a separate call with a 200 ms pause between calls; a
            // failing call propagates and stops both the remaining uploads and the task pull in
            // SyncAsync.
            var syncTasks = GetUnsyncedPhotos();

            foreach (var photo in syncTasks)
            {
                // A null path array ends the loop, and the entries after it are not sent in this
                // pass.
                if (photo.Value == null)
                    break;

                await _asyncWebService.PushPhotosAsync(new[] { photo });
                // Photos are deleted from the store only after their upload returns, so this code
                // leaves the files of a task whose upload throws.
                foreach (var path in photo.Key.PhotoPaths)
                {
                    _taskDataProvider.DeletePhoto(photo.Key, path);
                }
                // Tasks flagged IsReschaduale are removed from the store once their photos have
                // been sent.
                if (photo.Key.IsReschaduale)
                {
                    _taskDataProvider.Remove(photo.Key);
                }
                await Task.Delay(200);
            }
        }

        private async Task PushSurveyAnswersAsync()
        {
            var unsyncedAnswers = _taskDataProvider.GetAllSurveyAnswers();
            // Answers are cleared only after the push returns, so a failed push leaves them for
            // the next pass; answers left out of the request because none of their ids had a
            // session are cleared as well.
            if (unsyncedAnswers.Count == 0) return;
            await _asyncWebService.PushSurveyAnswers(GetSurveyAnswersRequest(unsyncedAnswers));
            _taskDataProvider.ClearSurveyAnswers();
        }

        private SurveyAnswersRequest[] GetSurveyAnswersRequest(List<SurveyAnswers> surveyAnswers)
        {
            var result = new List<SurveyAnswersRequest>();
            foreach (var answer in surveyAnswers)
            {

                if (answer != null)
                    foreach (var externalId in answer.ExternalIds)
                    {
                        var surveySessionId = _taskDataProvider.GetTaskSurveySessionId(externalId);
                        if (surveySessionId != -1)
                        {
                            var surveyAnswerRequest = new SurveyAnswersRequest()
                            {
                                SessionId = surveySessionId,
                                RatingQuestion = answer.RatingQuestion,
                                MultiOptionsQuestion = answer.MultiOptionsQuestion
                            };
                            result.Add(surveyAnswerRequest);
                        }
                    }
            }
            return result.ToArray();
        }


        /// <summary>
        /// The trailing "|" also makes this true whenever survey answers are stored, even with
        /// no unsynced tasks present.
        /// </summary>
        public bool HasUnsyncedTasks =>
            _taskDataProvider.GetAll().Any(t => t.Type == CourierTaskType.Message && !t.MessageDetails.IsRead
                                                || t.Type != CourierTaskType.Message &&
                                                (t.SyncStatus == CourierTaskSyncStatus.NotSynced ||
                                                t.SyncStatus == CourierTaskSyncStatus.SyncFailed) &&
                                                t.Status != CourierTaskStatus.Cancelled) |
                                                _taskDataProvider.GetAllSurveyAnswers().Count > 0;

        /// <summary>
        /// Uses the same test as HasUnsyncedTasks without the unread-message clause: any
        /// non-message task that is not cancelled and is NotSynced or SyncFailed, or any stored
        /// survey answers.
        /// </summary>
        public bool HasUnsyncedDeliveriesOrCollections =>
                  _taskDataProvider.GetAll().Any(
                      t => t.Type != CourierTaskType.Message &&
                      (t.SyncStatus == CourierTaskSyncStatus.NotSynced ||
                      t.SyncStatus == CourierTaskSyncStatus.SyncFailed) &&
                      t.Status != CourierTaskStatus.Cancelled) |
                      _taskDataProvider.GetAllSurveyAnswers().Count > 0;

        public bool HasUnreadMessages => _taskDataProvider.GetAll().Any(t => t.Type == CourierTaskType.Message && !t.MessageDetails.IsRead);

        /// <summary>
        /// Pairs each non-message task whose status is ImagesPending or ImagesSyncFailed with its
        /// photo paths, leaving out tasks with a null or empty path array.
        /// </summary>
        public KeyValuePair<CourierTask, string[]>[] GetUnsyncedPhotos()
        {
            var result = new List<KeyValuePair<CourierTask, string[]>>();

            var tasks = _taskDataProvider.GetAll().Where(t => t.Type != CourierTaskType.Message &&
                                                              (t.SyncStatus == CourierTaskSyncStatus.ImagesPending ||
                                                                t.SyncStatus == CourierTaskSyncStatus.ImagesSyncFailed));
            foreach (var task in tasks)
            {
                if (task.PhotoPaths == null || task.PhotoPaths.Length == 0)
                    continue;

                result.Add(new KeyValuePair<CourierTask, string[]>(task, task.PhotoPaths));
            }

            return result.ToArray();
        }

        private void UpdateTaskSyncResult(TaskSyncResult result, IEnumerable<CourierTask> tasks)
        {
            // Reads the store before the pulled tasks are saved, so updates to tasks already
            // stored are not counted as pulled.
            var oldTasks = _taskDataProvider.GetAll().ToList();
            var newTasks = tasks.Where(taskItem => oldTasks.All(t => t.Guid != taskItem.Guid)).ToList();

            result.DeliveriesPulled = newTasks.Count(nd => nd.Type == CourierTaskType.Delivery);
            result.CollectionsPulled = newTasks.Count(nd => nd.Type == CourierTaskType.Collection);
            result.MessagesPulled = newTasks.Count(nd => nd.Type == CourierTaskType.Message);

            _logger.Log("Task pull result, deliveries pulled: {0}, collections pulled: {1}, messages pulled: {2} ", LogLevel.Message,
                result.DeliveriesPulled, result.CollectionsPulled, result.MessagesPulled);
        }

        private int PushNotifcations(TaskSyncResult result)
        {
            // Adds one notification for each nonzero count, with a toast using singular text for 1
            // and plural text for more; cancellations get a notification but no toast, and Notify
            // is called once with them all. Example: 3 deliveries pushed and 1 collection pulled
            // give two notifications, the plural delivery toast and the singular collection toast,
            // and a return of 2.
            var notifications = new List<Notification>();

            if (result.DeliveriesPushed > 0)
            {
                int deliveriesPushed = result.DeliveriesPushed;
                notifications.Add(Notification.CreateNew(NotificationType.Deliveries, deliveriesPushed));
                InvokeToast(deliveriesPushed > 1 ? TranslationService.Format("TaskSync_Deliveries_Sent", deliveriesPushed) : TranslationService.Format("TaskSync_Delivery_Sent", deliveriesPushed));
            }

            if (result.CollectionsPulled > 0)
            {
                int collectionPulled = result.CollectionsPulled;
                notifications.Add(Notification.CreateNew(NotificationType.PickupsPulled, result.CollectionsPulled));
                InvokeToast(collectionPulled > 1 ? TranslationService.Format("TaskSync_Collections_Pulled", collectionPulled) : TranslationService.Format("TaskSync_Collection_Pulled", collectionPulled));
            }

            if (result.CollectionsPushed > 0)
            {
                int collectionPushed = result.CollectionsPushed;
                notifications.Add(Notification.CreateNew(NotificationType.Pickups, result.CollectionsPushed));
                InvokeToast(collectionPushed > 1 ? TranslationService.Format("TaskSync_Collections_Sent", collectionPushed) : TranslationService.Format("TaskSync_Collection_Sent", collectionPushed));
            }


            if (result.DeliveriesPulled > 0)
            {
                int deliveriesPulled = result.DeliveriesPulled;
                notifications.Add(Notification.CreateNew(NotificationType.DeliveriesPulled, result.DeliveriesPulled));
                InvokeToast(deliveriesPulled > 1 ? TranslationService.Format("TaskSync_Deliveries_Pulled", deliveriesPulled) : TranslationService.Format("TaskSync_Delivery_Pulled", deliveriesPulled));
            }

            if (result.MessagesPushed > 0)
            {
                int messagesPushed = result.MessagesPushed;
                notifications.Add(Notification.CreateNew(NotificationType.Messages, result.MessagesPushed));
                InvokeToast(messagesPushed > 1 ? TranslationService.Format("TaskSync_Messages_Sent", messagesPushed) : TranslationService.Format("TaskSync_Message_Sent", messagesPushed));
            }

            if (result.MessagesPulled > 0)
            {
                int messagesPulled = result.MessagesPulled;
                notifications.Add(Notification.CreateNew(NotificationType.MessagesPulled, result.MessagesPulled));
                InvokeToast(messagesPulled > 1 ? TranslationService.Format("TaskSync_Messages_Pulled", messagesPulled) : TranslationService.Format("TaskSync_Message_Pulled", messagesPulled));
            }

            if (result.TasksCancelled > 0)
            {
                notifications.Add(Notification.CreateNew(NotificationType.TaskCancelled, result.TasksCancelled));
            }

            if (notifications.Count > 0)
            {
                _notificationService.Notify(notifications.ToArray());
            }
            // SyncAsync uses this count to decide whether to show the generic completion toast.
            return notifications.Count;
        }

        private void InvokeToast(string message)
        {
            _notificationService.DisplayInAppNotification(message);
        }
        private void InvokeAnalyticsSyncEvent()
        {
            _notificationService.AnalyticsSyncEvent();
        }
    }
}
