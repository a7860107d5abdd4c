/*
 * Implements the shared navigation and trip lifecycle logic that concrete screen view models
 * inherit. Navigation methods guard most destinations with an old-trip check and an open-trip
 * check before calling the MvvmCross navigation service. DoOpenTrip, DoCloseTrip and DoSignOff run
 * ordered sequences: server settings refresh, task sync, guard dialogs, server trip calls, local
 * data clearing and a money summary dialog. The trip-dependent flags are re-announced whenever
 * IsBusy or the session's trip id changes, and the CanSync flag whenever the auto-sync state
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Dashboard;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Messaging;
using Quadetro.Phone.Core.ViewModels.Runsheet;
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
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels
{
	public abstract class NavigationViewModelBase : ViewModelBase
    {
        public readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IUserSession _userSession;
	    private readonly IMessageBoxService _messageBoxService;
	    private readonly ITaskAutoSync _taskAutoSync;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly ILocationTracker _locationTracker;
        private readonly IUserSessionManager _userSessionManager;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ILogger _logger = Logging.Get(typeof(NavigationViewModelBase));
        private ProfileViewModel _profileViewModel;
        public IUnhandledExceptionLogger _unhandledExceptionLogger;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Device info is resolved from the MvvmCross IoC container rather than injected, so it
        /// must be registered before any subclass is built. If the session already holds a trip id,
        /// location tracking starts at once, without waiting for DoOpenTrip.
        /// </summary>
        public NavigationViewModelBase(
            IAsyncWebService asyncWebService,
            ISettingsProvider settingsProvider,
	        IUserSession userSession,
	        IMessageBoxService messageBoxService,
            ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider,
            INotificationService notificationService,
            ILocationTracker locationTracker,
            IUserSessionManager userSessionManager,
            IUnhandledExceptionLogger unhandledExceptionLogger,
            IMvxNavigationService navigationService)
        {
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _userSession = userSession;
            _messageBoxService = messageBoxService;
            _taskAutoSync = taskAutoSync;
            _taskDataProvider = taskDataProvider;
            _notificationService = notificationService;
            _locationTracker = locationTracker;
            _userSessionManager = userSessionManager;
            _deviceInfo = Mvx.IoCProvider.Resolve<IDeviceInfo>();
			// CanSync depends on the auto-sync state, so each IsSyncingChanged event re-announces
			// it; that also refreshes the CanExecute of the Sync command.
			_taskAutoSync.IsSyncingChanged += (sender, args) => RaisePropertyChanged(() => CanSync);
            _userSession.TripIdChanged += userSession_TripIdChanged;
            _unhandledExceptionLogger = unhandledExceptionLogger;
	        _navigationService = navigationService;

            if (userSession.HasTripId)
            {
                locationTracker.Start();
            }
        }

        public string FullName => _userSession.FullName;

        protected virtual bool CanGoToDeliveries
        {
            get { return true; }
        }

        protected virtual bool CanGoToMainPanorama
        {
            get { return true; }
        }

        protected virtual bool CanGoToCollections
        {
            get { return true; }
        }

        public bool HasTrip
        {
            get { return _userSession.HasTripId; }
        }

        /// <summary>
        /// Opening needs no trip and no work in progress; CanCloseTrip is the mirror case. Both are
        /// re-raised from OnIsBusyChanged and userSession_TripIdChanged.
        /// </summary>
        public bool CanOpenTrip
        {
            get { return !_userSession.HasTripId && !IsBusy; }
        }

        public bool CanOpenOrCloseTrip
        {
            get { return CanOpenTrip || CanCloseTrip; }
        }

        public bool OpenTripVisible
        {
            get { return !_userSession.HasTripId; }
        }

        public bool CanCloseTrip
        {
            get { return _userSession.HasTripId && !IsBusy; }
        }

        /// <summary>
        /// Visible only when the Quadetro settings carry entity information with SpotroCheck
        /// enabled and a trip is open; a missing settings object or missing entity information
        /// gives false.
        /// </summary>
        public bool SpotDeliveryVisible =>
            _settingsProvider.GetQuadetroSettings()?.EntityInformation != null && _userSession != null && _settingsProvider.GetQuadetroSettings().EntityInformation.SpotroCheck 
            && _userSession.HasTripId;
        /// <summary>
        /// Falls back to 0 when the settings or their entity information are missing.
        /// </summary>
        public double SpotDeliveryTimeCount => _settingsProvider.GetQuadetroSettings()?.EntityInformation != null ? _settingsProvider.GetQuadetroSettings().EntityInformation.spotroCheckTimer : 0;

        /// <summary>
        /// Created lazily on first read and reused afterwards.
        /// </summary>
        public ProfileViewModel ProfileViewModel => _profileViewModel ?? (_profileViewModel = new ProfileViewModel());

        protected IMessageBoxService MessageBoxService => _messageBoxService;

        /// <summary>
        /// Each read of a command property builds a new MvxCommand around the matching method.
        /// </summary>
        public ICommand GoToMainPanoramaCommand => new MvxCommand(GoToMainPanorama);

        public ICommand GoToDeliveriesCommand => new MvxCommand(GoToDeliveries);

        public ICommand GoToCollectionsCommand => new MvxCommand(GoToCollections);

        public ICommand GoToMessagingCommand => new MvxCommand(GoToMessaging);

        public ICommand GoToSettingsCommand => new MvxCommand(GoToSettings);

        public ICommand GoToRunsheetsCommand => new MvxCommand(GoToRunsheets);

        public ICommand GoToProfileCommand => new MvxCommand((GoToProfile));

        public ICommand NewCollectionCommand => new MvxCommand((NewCollection));

        public ICommand SignOutCommand => new MvxCommand(DoSignOff);

        public ICommand OpenTripCommand => new MvxAsyncCommand(() => DoOpenTrip());
        public ICommand SpotDeliveryCommand => new MvxCommand(GoToSpotDelivery);
        /// <summary>
        /// Reading this getter when no trip is open also resets IsBusy to false as a side effect.
        /// It returns true only when a trip is open and no auto-sync is running.
        /// </summary>
        public bool CanSync
        {
            get
            {
                if (!_userSession.HasTripId)
                    IsBusy = false;

                return !_taskAutoSync.IsSyncing && _userSession.HasTripId;
            }
        }

		public ICommand Sync => new MvxCommand(DoSync, () => CanSync);

        /// <summary>
        /// Entry point for the manual Sync command. It passes the inverse of the GPS state as
        /// requestGps, so with GPS off it only asks for GPS and no sync happens. Nothing runs when
        /// device info could not be resolved.
        /// </summary>
        public async void DoSync()
		{
            if (_deviceInfo != null)
            {
				await DoSync(!_deviceInfo.IsGpsEnabled, true);
			}
        }

        /// <summary>
        /// Order of guards: an old trip ends the call, then a GPS request ends it, then a missing
        /// trip (which shows the open-trip warning) or a busy state. IsBusy is set before the sync
        /// and cleared in finally, so a failing sync still frees the UI. OnSyncComplete runs only
        /// after a successful sync and receives isManual.
        /// </summary>
        protected async Task DoSync(bool requestGps, bool isManual = false)
        {
            if (_userSessionManager.ExitIfTripIsOld())
                return;

            if (requestGps)
            {
                _deviceInfo.RequestEnableGps(RequestType.EnableGpsSync);
                return;
            }

            if(!CheckForTrip() || IsBusy)
                return;

            try
            {
	            IsBusy = true;
                await _taskAutoSync.Sync(true);
                OnSyncComplete(isManual);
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
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        protected virtual void OnSyncComplete(bool isManual = false)
        {
        }

        

        public async void GoToMainPanorama()
        {
            if (!CanGoToMainPanorama) return;
            await _navigationService.Navigate<MainPanoramaViewModel>();
        }

        /// <summary>
        /// Deliveries, collections and messaging share one guard sequence: the old-trip check
        /// first, then CheckForTrip, which shows a warning dialog when no trip is open. Deliveries
        /// and collections also honour the virtual CanGo flags.
        /// </summary>
        public async void GoToDeliveries()
        {
            if (_userSessionManager.ExitIfTripIsOld())
                return;

            if(!CheckForTrip() || !CanGoToDeliveries)
                return;
            await _navigationService.Navigate<DeliveriesViewModel>();
        }

        public async void GoToCollections()
        {
	        if (_userSessionManager.ExitIfTripIsOld())
		        return;

            if (!CheckForTrip() || !CanGoToCollections)
                return;
            await _navigationService.Navigate<CollectionsViewModel>();
        }

        public async void GoToMessaging()
        {
	        if (_userSessionManager.ExitIfTripIsOld())
		        return;

            if (!CheckForTrip())
                return;
            await _navigationService.Navigate<MessagingViewModel>();
        }

        public async void GoToSettings()
		{
            await _navigationService.Navigate<SettingsViewModel>();
        }

        /// <summary>
        /// When the session route is the default one, the user is sent to the route picker with the
        /// static ShowRunsheet flag set to true. DoOpenTrip sends the user to the same picker with
        /// the flag set to false.
        /// </summary>
        public async void GoToRunsheets()
        {
            if (_userSession.Route.IsDefault)
            {
                MainPanoramaViewModel.ShowRunsheet = true;
                await _navigationService.Navigate<ChangeRouteViewModel>();
            }
            else
            {
                await _navigationService.Navigate<RunsheetsViewModel>();
            }
        }

        public async void GoToProfile()
        {
            await _navigationService.Navigate<DashboardViewModel>();
        }

        public async void NewCollection()
        {
	        if (CheckForTrip())
            await _navigationService.Navigate<NewCollectionViewModel>();
        }

        /// <summary>
        /// Returns false and shows the translated open-trip warning when the session has no trip
        /// id. Several navigation and sync paths use it as a shared guard.
        /// </summary>
        protected bool CheckForTrip()
        {
            if (!_userSession.HasTripId)
            {
                MessageBoxService.ShowError(TranslationService.Format("Navigation_OpenTripWarningTitle"), TranslationService.Format("Navigation_OpenTripWarningMessage"));
	            return false;
            }

	        return true;
        }

		/// <summary>
		/// Sign-out order matters: refresh settings, sync if a trip is open, then the close-trip
		/// guard in its logging-out form, then the unsynced data prompt. Only then is the server
		/// trip closed, the money summary shown and local state cleared. The method returns early
		/// when the confirmation dialog yields true.
		/// </summary>
		protected async void DoSignOff()
		{
		    if (IsBusy)
		        return;

            if (_userSessionManager.ExitIfTripIsOld())
                return;

			if (await _messageBoxService.ShowOkCancelAsync(TranslationService.Format("Navigation_SignOutTitle"), TranslationService.Format("Navigation_SignOutMessage")))
                return;

		    try
		    {
                IsBusy = true;
                await _asyncWebService.GetSettingsAsync();
				if (_userSession.HasTripId)
				{
					// sync first
					await _taskAutoSync.Sync(true);
				}

                // Early returns inside the try still pass through finally, which clears IsBusy.
                if (await ShouldPreventCloseTrip(true))
                {
                    return;
                }

                if (await NotifyUnsyncedData(TranslationService.Format("Navigation_SignOutMessage")))
                {
	                IsBusy = false;
                    return;
                }

				// The server close runs only with an open trip, because WebServiceCloseTripAsync
				// throws without one.
				if (_userSession.HasTripId)
					await WebServiceCloseTripAsync();

                await ShowMoneySummary();

                // Local teardown runs after the money summary, which reads pending tasks from the
                // task data provider. It clears notifications, task data, session and OAuth
                // credentials, the posted-mobile flag, stored settings and saved ratings.
                OnTripClosed();
                OnTaskClose();
				_notificationService.ClearHistory();
				_notificationService.ClearNotifications();
				_taskDataProvider.ClearData(true, true);
				_userSession.Finish();
				_userSession.ClearOAuthCredentials();
			    _settingsProvider.HasPostedMobile = false;
			    _settingsProvider.Save();
                _settingsProvider.DeleteQuadetroSettings();
                var profile = new ProfileViewModel();
                profile.ClearSavedRatings();

                // On phones the sign-on screen is opened with a dumpStack=true bundle; other
                // device types navigate without parameters.
                if (_deviceInfo.DeviceType == DeviceType.Phone)
				{
				  await _navigationService.Navigate<SignOnViewModel>(new MvxBundle(new Dictionary<string, string>()
                  {
                      {"dumpStack", "true"}
                  }));
				}
				else
				{
				  await _navigationService.Navigate<SignOnViewModel>();
				}
            }
            catch (Exception ex)
            {
	            HandleException(_logger, ex, TranslationService.Format("Navigation_SignOutErrorMessage"));
	        }
		    finally
		    {
				IsBusy = false;
			}
		}

        /// <summary>
        /// Hook for subclasses that DoSignOff calls after OnTripClosed; the base does nothing.
        /// </summary>
        protected virtual void OnTaskClose()
        {
        }

        /// <summary>
        /// Returns true only when the trip was closed on the server. The close-trip guard runs
        /// twice: once before the confirmation dialog and again after the forced sync, since the
        /// sync can change what is unsynced or unread. A sync still running after that aborts with
        /// an error dialog.
        /// </summary>
        public async Task<bool> DoCloseTrip()
		{
            if (await ShouldPreventCloseTrip())
            {
                return false;
            }

            if (_userSessionManager.ExitIfTripIsOld())
                return false;

			if (await MessageBoxService.ShowOkCancelAsync(TranslationService.Format("Navigation_CloseTripTitle"), TranslationService.Format("Navigation_CloseTripMessage")))
                return false;

		    try
		    {
                IsBusy = true;
	            await _asyncWebService.GetSettingsAsync();
				await _taskAutoSync.Sync(true);

                if (await ShouldPreventCloseTrip())
                {
                    return false;
                }
                
                if (await NotifyUnsyncedData(TranslationService.Format("Navigation_CloseTripMessage")))
                {
					IsBusy = false;
                    return false;
                }

                if (_taskAutoSync.IsSyncing)
                {
					MessageBoxService.ShowError(TranslationService.Format("Error"), TranslationService.Format("Navigation_CloseTripSyncMessage"));
                    return false;
                }

                // PostPendingData is async void, so it is started here but not awaited before the
                // server close.
                PostPendingData();
                await WebServiceCloseTripAsync();
                _taskDataProvider.ClearData(false, true);

                await ShowMoneySummary();

                _settingsProvider.DeleteTimeSlots();

                OnTripClosed();
                // After closing, the session route is marked default again, so the next DoOpenTrip
                // with the dialog enabled sends the user to the route picker first.
                _userSession.Route.IsDefault = true;

				RaisePropertyChanged(() => CanSync);
                RaisePropertyChanged(() => SpotDeliveryVisible);
                return true;
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Navigation_CloseTripErrorMessage"));
                return false;
            }
            finally
            {
	            IsBusy = false;

                // Runs on every exit path, including guard returns and errors, so stored next
                // tasks are deleted whenever any are present.
                if (_settingsProvider.LoadNextTasks() != null && _settingsProvider.LoadNextTasks().Count > 0)
                {
                    _settingsProvider.DeleteNextTasks();
                }
            }
        }

        /// <summary>
        /// Returns true only when a trip was opened. With ShowOpenTripDlg and a default route it
        /// navigates to the route picker and returns false. With autoOpenTrip false it stops after
        /// those checks and returns false, before IsBusy is set. A missing vehicle or route throws
        /// into the catch, which reports a translated open-trip error.
        /// </summary>
        public async Task<bool> DoOpenTrip(bool autoOpenTrip = true, bool ShowOpenTripDlg = true)
		{
            try
            {
             
                if (_userSession.Vehicle == null)
                {
                    throw new Exception(TranslationService.Format("Messages_NoVehicleSelected"));
                }

                if (_userSession.Route == null)
                {
                    throw new Exception(TranslationService.Format("Messages_NoRouteSelected"));
                }

                if (ShowOpenTripDlg)
                {
                    if (_userSession.Route.IsDefault)
                    {
                        MainPanoramaViewModel.ShowRunsheet = false;
                        await _navigationService.Navigate<ChangeRouteViewModel>();
                        return false;
                    }

                    
                }

                if (!autoOpenTrip) return false;

                // Cleared once the open actually proceeds, before the GPS check.
                MainPanoramaViewModel.AutoOpenTrip = false;

                // With GPS disabled a GPS request is raised and the method returns false; no
                // server call is made.
                if (!_deviceInfo.IsGpsEnabled)
                {
                    _deviceInfo.RequestEnableGps(RequestType.EnableGpsOpen);
                    return false;
                }

                // Make sure we get the latest GPS settings
                IsBusy = true;
                await _asyncWebService.GetSettingsAsync();

                ProfileViewModel profile = new ProfileViewModel();
                IsBusy = true;
                await profile.RefreshSavedRatings();

                var appversion =_deviceInfo.ApplicationVersion;
                await _asyncWebService.PushAppVersion(appversion);

                // The route name must contain a '|' separator, because the second segment is sent
                // as the time-frame key. A name without it throws IndexOutOfRangeException, which
                // the catch turns into the open-trip error. Only the first returned time frame is
                // stored.
                var timeFrames = await _asyncWebService.PullTimeFrames(_userSession.Route.Name.Split('|')[1], true);
                if (timeFrames != null && timeFrames.Count > 0)
                {
                    _settingsProvider.StoreTimeSlots(timeFrames[0]);
                }

                // The trip id comes from the server and is written into the session before the
                // location tracker starts. StartTrip then fires TripIdChanged, which refreshes the
                // open/close flags.
                var tripId = await _asyncWebService.OpenTripAsync(_userSession.Vehicle.Id, _userSession.Route.Id);
                _userSession.StartTrip(tripId);
               
                // The static ClearLocationsHistory flag is consumed once: history removal is
                // called with an empty list and the flag is reset.
                if (MainPanoramaViewModel.ClearLocationsHistory)
                {
                    _locationTracker.RemoveFromHistory(new List<Location>());
                    MainPanoramaViewModel.ClearLocationsHistory = false;
                }
               
                await _taskAutoSync.Sync(false);
                PostPendingData();
                _locationTracker.Start();

                await RaisePropertyChanged(() => SpotDeliveryVisible);
                return true;
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, TranslationService.Format("Navigation_OpenTripErrorMessage"));
                return false;
            }
            finally
            {
                // IsBusy is cleared only when autoOpenTrip is true.
                if (autoOpenTrip) IsBusy = false;
            }
        }

        protected virtual void OnTripOpened()
        {
        }

        /// <summary>
        /// Base close hook clears part of the task data and the notification history. Overrides
        /// that skip the base call also skip this clearing.
        /// </summary>
        protected virtual void OnTripClosed()
        {
            _taskDataProvider.ClearData(true, false);
            _notificationService.ClearHistory();
           
        }

        /// <summary>
        /// Throws the translated trip-not-open error when no trip id exists. The server close runs
        /// before the local CloseTrip, so a failed server call leaves the session trip open.
        /// </summary>
        private async Task WebServiceCloseTripAsync()
        {
            if (!_userSession.HasTripId)
                throw new Exception(TranslationService.Format("Messages_TripNotOpen"));

			await _asyncWebService.CloseTripAsync(_userSession.TripId);
            _userSession.CloseTrip();
        }

        /// <summary>
        /// Applies only when the entity setting PreventClosingIncompleteTrips is exactly true; a
        /// null setting or missing settings return false without any dialog. Unsynced deliveries or
        /// collections take precedence over unread messages, so at most one error dialog is shown.
        /// isLoggingOut selects the sign-out or close-trip wording.
        /// </summary>
        protected async Task<bool> ShouldPreventCloseTrip(bool isLoggingOut = false)
        {
            bool shouldPrevent = false;

            var checkCloseTrip = _settingsProvider.GetQuadetroSettings()?.EntityInformation?.PreventClosingIncompleteTrips;
            if (checkCloseTrip != true)
            {
                return false;
            }

            shouldPrevent = false;

            if (_taskAutoSync.HasUnsyncedDeliveriesOrCollections)
            {
                await MessageBoxService.ShowErrorAsync(
                    TranslationService.Format("Navigation_IncompleteTasksTitle"),
                    TranslationService.Format(isLoggingOut ? "Navigation_IncompleteTasksLogOutMessage" : "Navigation_IncompleteTasksCloseTripMessage"));

                shouldPrevent = true;
            }
            else if (_taskAutoSync.HasUnreadMessages)
            {
                await MessageBoxService.ShowErrorAsync(
                    TranslationService.Format("Navigation_UnreadMessagesTitle"),
                    TranslationService.Format(isLoggingOut ? "Navigation_UnreadMessagesLogOutMessage" : "Navigation_UnreadMessagesCloseTripMessage"));

                shouldPrevent = true;
            }

            return shouldPrevent;
        }

        /// <summary>
        /// Returns true, meaning the caller should stop, when a prompt is shown and its result is
        /// true. The unsynced tasks prompt comes first; the unsynced photos check runs only when
        /// there are no unsynced tasks or that prompt returned false. With nothing unsynced it
        /// returns false without any dialog.
        /// </summary>
        protected async Task<bool> NotifyUnsyncedData(string message)
        {
           var unsyncedTasks = _taskAutoSync.HasUnsyncedTasks;

            if (unsyncedTasks)
            {
                unsyncedTasks = await MessageBoxService.ShowOkCancelAsync(TranslationService.Format("Navigation_PendingTasks"), message);
            }

            if (unsyncedTasks)
            {
                return true;
            }

            var unsyncedPhotos = _taskAutoSync.GetUnsyncedPhotos().Length != 0;
            if (unsyncedPhotos)
            {
                unsyncedPhotos = await MessageBoxService.ShowOkCancelAsync(TranslationService.Format("Navigation_UnsyncedPhotos1") + "\r\n\r\n" + TranslationService.Format("Navigation_UnsyncedPhotos1"), message);
            }

            if (unsyncedPhotos)
			{
				return true;
			}

            return false;
        }

        /// <summary>
        /// Keeps the four trip-button flags in step with IsBusy, since each of them reads it.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaisePropertyChanged(() => CanOpenTrip);
            RaisePropertyChanged(() => OpenTripVisible);
            RaisePropertyChanged(() => CanCloseTrip);
            RaisePropertyChanged(() => CanOpenOrCloseTrip);
        }

        /// <summary>
        /// Same refresh as OnIsBusyChanged, triggered when the session trip id changes.
        /// </summary>
        private void userSession_TripIdChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => CanOpenTrip);
            RaisePropertyChanged(() => OpenTripVisible);
            RaisePropertyChanged(() => CanCloseTrip);
            RaisePropertyChanged(() => CanOpenOrCloseTrip);
        }

        /// <summary>
        /// Totals money held by the courier per currency and shows it in one styled dialog. Only
        /// deliveries and collections whose sync status is Deleted or Pending and that are not
        /// failed count. Example: cash deliveries with charges 10 USD and 5 USD plus a collection
        /// in USD with scanned charges 3 give 15 for deliveries, 3 for collections and a total of
        /// 18 USD.
        /// </summary>
        private async Task ShowMoneySummary()
        {
            var deliveries = _taskDataProvider.GetAllDeliveries()
                .Where(t => (t.SyncStatus == CourierTaskSyncStatus.Deleted || t.SyncStatus == CourierTaskSyncStatus.Pending) && !t.FailedDelivery).ToList();
            var collections = _taskDataProvider.GetAllCollections()
                .Where(t => (t.SyncStatus == CourierTaskSyncStatus.Deleted || t.SyncStatus == CourierTaskSyncStatus.Pending) && !t.FailedDelivery).ToList();

            var clientDic = new Dictionary<string, decimal>();
            var clientCodDic = new Dictionary<string, decimal>();

            var allDic = new Dictionary<string, decimal>();

            foreach (var delivery in deliveries)
            {
                // Only deliveries whose payment type is "Cash", compared case-insensitively,
                // contribute; charges with a null or empty currency are skipped.
                if (delivery.DeliveryDetails != null &&
                    string.Equals(delivery.DeliveryDetails.PaymentType, "Cash", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (var charge in delivery.DeliveryDetails.Charges)
                    {
                        var cur = charge.Currency;
                        if (string.IsNullOrEmpty(cur)) continue;
                        if (!clientDic.ContainsKey(cur))
                        {
                            clientDic.Add(cur, 0);
                        }

                        clientDic[cur] += charge.Amount;
                    }
                }
            }

            foreach (var shipperCollection in collections)
            {
                if (shipperCollection.CollectionDetails != null &&
                    shipperCollection.CollectionDetails.ScannedCollections != null)
                {
                    // collection can have different currency than delivery
                    var currency = shipperCollection.CollectionDetails?.Currency ?? "";
                    if (!clientCodDic.ContainsKey(currency))
                    {
                        clientCodDic.Add(currency, 0);
                    }

                    foreach (var collection in shipperCollection.CollectionDetails.ScannedCollections)
                    {
                        clientCodDic[currency] += collection.Charges;
                    }
                }
            }

            // allDic is seeded from the delivery totals and then merged with collection totals,
            // adding amounts where the currency key already exists.
            foreach (var cm in clientDic)
            {
                allDic.Add(cm.Key, cm.Value);
            }

            foreach (var cm in clientCodDic)
            {
                if (allDic.ContainsKey(cm.Key))
                {
                    allDic[cm.Key] += cm.Value;
                }
                else
                {
                    allDic.Add(cm.Key, cm.Value);
                }
            }

            // colorStyle is an ordered list of (segment length, style) pairs. Each entry covers
            // the next run of characters appended to contentString, so every Add must match the
            // length of the text appended alongside it. The title gets two entries of the same
            // length, and the final entry covers everything after the title.
            var colorStyle = new List<KeyValuePair<int, object>>();
            var contentString = string.Empty;

            var titleStr = TranslationService.Format("Navigation_MoneySummaryTitle") + "\n\n";
            colorStyle.Add(new KeyValuePair<int, object>(titleStr.Length, new QuadetroColor(74, 74, 74, 255)));
            colorStyle.Add(new KeyValuePair<int, object>(titleStr.Length, false));
            contentString += titleStr;
            // For each currency, a delivery line and a collection line are added when that source
            // has the currency, followed by the total label and the combined amount.
            foreach (var dic in allDic)
            {
                var cur = dic.Key;

                if (clientDic.ContainsKey(cur))
                {
                    var contentClientString = TranslationService.Format("Navigation_MoneySummaryForDeliveries", clientDic[cur], cur) + "\n";
                    colorStyle.Add(new KeyValuePair<int, object>(contentClientString.Length, new QuadetroColor(226, 35, 25, 255)));
                    contentString += contentClientString;
                }

                if (clientCodDic.ContainsKey(cur))
                {
                    var contentCODString = TranslationService.Format("Navigation_MoneySummaryForCollections", clientCodDic[cur], cur) + "\n";
                    colorStyle.Add(new KeyValuePair<int, object>(contentCODString.Length, new QuadetroColor(226, 35, 25, 255)));
                    contentString += contentCODString;
                }

                var totalTitleString = TranslationService.Format("Navigation_MoneySummaryTotalLabel");
                colorStyle.Add(new KeyValuePair<int, object>(totalTitleString.Length, new QuadetroColor(0, 0, 0, 255)));
                contentString += totalTitleString;

                var cintentCDString = dic.Value + " " + dic.Key + "\n\n";
                colorStyle.Add(new KeyValuePair<int, object>(cintentCDString.Length, new QuadetroColor(226, 35, 25, 255)));
                contentString += cintentCDString;
            }

            colorStyle.Add(new KeyValuePair<int, object>((contentString.Length - titleStr.Length), true));
            // No dialog appears when no currency was found.
            if (allDic.Count > 0)
            {
                
               await MessageBoxService.ShowStylingMessageAsync("Money collected                ", contentString, colorStyle);
            }
             
        }

        public async  void GoToSpotDelivery()
        {
            await _navigationService.Navigate<SpotDeliveryViewModel>();
        }

        /// <summary>
        /// First drains the stored unhandled-exception queue, posting the first error and removing
        /// it only after a successful post. The first failure is logged and ends the loop, so it
        /// does not retry forever. Device and session details are then posted; HasPostedMobile is
        /// set and saved only when that post succeeds.
        /// </summary>
        private async void PostPendingData()
        {
            while (_unhandledExceptionLogger.GetErrors().Count>0)
            {
                try
                {
                    var error = _unhandledExceptionLogger.GetErrors().First();
                    await _asyncWebService.PostErrorAsync(error);
                    _unhandledExceptionLogger.RemoveError(error);
                }
                catch (Exception ex)
                {
                    _logger.LogException("Error posting unhandled exception", ex);
                    break;
                }
            }

		    try
		    {
				// A missing branch is sent as id 0.
				await _asyncWebService.PostMobileAsync(_deviceInfo.SerialNumber, "1", "Mobile Family", _deviceInfo.Model, _deviceInfo.HardwareVersion, _deviceInfo.FirmwareVersion, _deviceInfo.OsName, _deviceInfo.OsVersion, _deviceInfo.ApplicationVersion, _userSession.Entity, _userSession.Branch == null ? 0 : _userSession.Branch.Id, "n/a", FullName);
				_settingsProvider.HasPostedMobile = true;
				_settingsProvider.Save();
			}
		    catch (Exception ex)
		    {
			    _logger.LogException("Error posting mobile info", ex);
		    }
        }

        /// <summary>
        /// Fetches the courier image for the session user name; any exception gives null, so
        /// callers must treat null as no picture.
        /// </summary>
        public async Task<byte[]> LoadProfilePic()
        {
            try
            {
                var image = await _asyncWebService.GetCourierImage(_userSession.UserName);
                return image;
            }
            catch (Exception)
            {
             return null;   
            }
          
        }
    }
}
