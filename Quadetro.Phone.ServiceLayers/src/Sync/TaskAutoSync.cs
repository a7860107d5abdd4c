/*
 * Runs the sync pass of TaskSyncBase on a background loop and on demand, and uses the IsSyncing
 * flag to stop passes from overlapping. Start launches a loop that waits and then calls
 * RunAutoSync, while ForceAutoSync calls RunAutoSync directly. RunAutoSync checks the user
 * session, calls Sync, and records whether the pass failed so the loop can choose its next wait.
 * Sync sets IsSyncing around SyncAsync, and each change of that flag, and the start and finish of
 * each auto run, is raised as an event.
 */
using System;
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
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;

namespace Quadetro.Phone.ServiceLayers.Sync
{
    public sealed class TaskAutoSync : TaskSyncBase, ITaskAutoSync
    {
        private readonly ILogger _logger = Logging.Logging.Get(typeof(TaskAutoSync));

        private Task _autoSyncTask;

        /// <summary>
        /// While _lastSyncFailed is set, the loop waits this long instead of _autoSyncWaitTime, so
        /// after a failed pass the next try comes in 2 minutes rather than 15.
        /// </summary>
        private readonly TimeSpan _autoSyncFailureRetryTime = TimeSpan.FromMinutes(2);

        private bool _isSyncing;

        private readonly TimeSpan _autoSyncWaitTime = TimeSpan.FromMinutes(15);
        private readonly TimeSpan _minAutoSyncTime = TimeSpan.FromMinutes(3);
        private readonly IMessageBoxService _messageBoxService;
        private readonly IUserSession _userSession;
        private bool _lastSyncFailed;
        private DateTime _lastAutoSyncTime = DateTime.MinValue;

        public event EventHandler IsSyncingChanged;
        public event EventHandler AutoSyncStart;
        public event EventHandler AutoSyncFinish;
        public event EventHandler ManualSyncFinish;

        public TaskAutoSync(IDeviceInfo deviceInfo, ISettingsProvider settingsProvider, IMessageBoxService messageBoxService,
            IUserSession userSession, IAsyncWebService asyncWebService, ITaskDataProvider taskDataProvider,
            INotificationService notificationService, ILocationTracker locationTracker,
            IMapper<CourierTask, PushCourierTask> taskMapper)
            : base(deviceInfo, settingsProvider, asyncWebService, taskDataProvider, notificationService, locationTracker,
                taskMapper)
        {
            _messageBoxService = messageBoxService;
            _userSession = userSession;
        }

        public bool IsSyncing
        {
            get => _isSyncing;
            // Raises IsSyncingChanged on every assignment, even when the value does not change.
            private set
            {
                _isSyncing = value;
                OnIsSyncingChanged();
            }
        }

        public void Start()
        {
            // A second call returns here, so each instance starts only one loop; the field is
            // never cleared.
            if (_autoSyncTask != null)
                return;

            _autoSyncTask = Task.Run(AutoSyncTask);
        }

        /// <summary>
        /// When an earlier sync still holds IsSyncing, RunAutoSync skips this run so only one sync
        /// body runs at a time.
        /// </summary>
        public async void ForceAutoSync()
        {
            await RunAutoSync();
        }

        private async Task AutoSyncTask()
        {
            // The loop never ends, and the wait comes before each run, so the first automatic pass
            // happens one full wait after Start.
            while (true)
            {
                await Task.Delay(_lastSyncFailed ? _autoSyncFailureRetryTime : _autoSyncWaitTime);
                await RunAutoSync();
            }
        }

        private async Task RunAutoSync()
        {
            // Checked before the session, so a run that overlaps another returns at once without
            // raising AutoSyncStart or AutoSyncFinish.
            if (IsSyncing)
                return;

            if (!_userSession.IsAuthorized)
                return;

            if (!_userSession.HasTripId)
                return;

            _lastAutoSyncTime = DateTime.UtcNow;
            OnAutoSyncStart();
            try
            {
                await _logger.LogAsync("Running auto sync");
                await Sync(false);

                await _logger.LogAsync("Finished runnng auto sync");
                _lastSyncFailed = false;
            }
            catch (ServerDateValidationException ex)
            {
                // A date validation failure is shown to the user unless already handled, and it
                // leaves _lastSyncFailed as it was, so the loop's next wait does not change.
                if (!ex.Handled)
                {
                    _messageBoxService.ShowError(Mvx.IoCProvider.Resolve<ITranslationService>().Format("Messages_Warning"), ex.Message, ex);
                }
            }
            catch (Exception ex)
            {
                _logger.LogException("Error runnng auto sync", ex);
                // Any other failure switches the loop to the shorter retry wait until a later pass
                // succeeds.
                _lastSyncFailed = true;
            }
            // Raised after success and after either caught failure.
            OnAutoSyncFinish();
        }

        private void OnIsSyncingChanged()
        {
            IsSyncingChanged?.Invoke(this, new EventArgs());
        }

        private void OnAutoSyncStart()
        {
            AutoSyncStart?.Invoke(this, new EventArgs());
        }

        private void OnAutoSyncFinish()
        {
            AutoSyncFinish?.Invoke(this, new EventArgs());
        }

        public async Task Sync(bool manualSync, bool forceImageSync = false)
        {
            // Returns silently if a pass is already running, so a call made during an auto run
            // does nothing and reports no error.
            if (IsSyncing)
                return;

            IsSyncing = true;

            try
            {
                await SyncAsync(manualSync, forceImageSync);
                // Raised after every successful pass, including those started by RunAutoSync with
                // manualSync false.
                OnManualSyncFinish();
            }
            catch (Exception ex)
            {
                // The exception is rethrown to the caller, and finally also clears IsSyncing, so
                // on failure IsSyncingChanged fires twice with false.
                IsSyncing = false;
                throw ex;
            }
            finally
            {
                IsSyncing = false;
            }
        }

        private void OnManualSyncFinish()
        {
            ManualSyncFinish?.Invoke(this, new EventArgs());
        }
    }
}
