/*
 * Backs the runsheet list screen. It lists stored runsheets that have a reference and offers one
 * create entry per runsheet type from settings. On construction it re-reads the list whenever
 * auto-sync stops, and it pulls time frames for the user's route in the background. Each type
 * entry decides where a new runsheet starts: the timeline screen when a stored slot has not yet
 * ended today, or the create screen otherwise.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class RunsheetsViewModel : NavigationViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ITranslationService _translationService;
        private readonly IUnhandledExceptionLogger _unhandledExceptionLogger;
        private readonly IMvxNavigationService _navigationService;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IUserSession _userSession;
        public RunsheetsViewModel(IAsyncWebService asyncWebService, ISettingsProvider settingsProvider,
            IUserSession userSession, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider, INotificationService notificationService,
            ILocationTracker locationTracker, IUserSessionManager userSessionManager,
            ITranslationService translationService, IUnhandledExceptionLogger unhandledExceptionLogger,
            IMvxNavigationService navigationService) : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync,
            taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _userSession = userSession;
            _translationService = translationService;
            _unhandledExceptionLogger = unhandledExceptionLogger;
            _navigationService = navigationService;
            // When settings have no runsheet types, RunsheetTypes is null rather than an empty
            // list. Entries made here carry no waybill.
            RunsheetTypes = settingsProvider.GetQuadetroSettings().RunSheetTypes?.Select(m => new RunsheetTypeItemViewModel(m, _translationService, _navigationService, _settingsProvider)).ToList();

            // When syncing stops, the list binding is told to re-read RunsheetItems, which
            // rebuilds it from stored runsheets.
            taskAutoSync.IsSyncingChanged += (sender, e) =>
            {
                if (!taskAutoSync.IsSyncing)
                {
                    RaisePropertyChanged(() => RunsheetItems);
                }
            };
            Notifications = new NotificationsViewModel(asyncWebService, settingsProvider, userSession,
                messageBoxService, taskAutoSync,
                taskDataProvider, notificationService,
                locationTracker, userSessionManager, unhandledExceptionLogger, navigationService);
            // The pull runs in the background and is not awaited, so it may finish after the user
            // has already opened a type. The route name is split on '|' and its second part is
            // used, so "A|B" sends "B". Only the first returned set of time frames is stored.
            Task.Run(async () =>
            {
                var x= await _asyncWebService.PullTimeFrames(_userSession.Route.Name.Split('|')[1], true);
                if (x != null && x.Count > 0)
                {
                    _settingsProvider.StoreTimeSlots(x[0]);
                    
                }
            });
        }
       
        public string Title => _translationService.Format("Runsheet_TitleRunsheets");

        /// <summary>
        /// The count is read from the task data provider on every access.
        /// </summary>
        public bool HasRunsheetItems => _taskDataProvider.RunsheetsCount > 0;

        /// <summary>
        /// New row view models are built on each read. Null runsheets and runsheets without a
        /// reference are skipped.
        /// </summary>
        public List<RunsheetViewModel> RunsheetItems => _taskDataProvider.GetRunsheets()
            .Where(r => r?.Reference != null)
            .Select(r => new RunsheetViewModel(r, _translationService, _navigationService))
            .ToList();


        public List<RunsheetTypeItemViewModel> RunsheetTypes { get; }


        /// <summary>
        /// One create entry per runsheet type. Its command chooses between the timeline screen and
        /// the create screen.
        /// </summary>
        public class RunsheetTypeItemViewModel : MvxViewModel
        {
            private readonly ISettingsProvider _settingsProvider;
            private readonly RunSheetType _model;
            private readonly ITranslationService _translationService;
            private readonly IMvxNavigationService _navigationService;
            /// <summary>
            /// Stays null unless the constructor that takes a waybill is used.
            /// </summary>
            private readonly string _waybill;

            public RunsheetTypeItemViewModel(RunSheetType model, ITranslationService translationService, IMvxNavigationService navigationService, ISettingsProvider settingsProvider)
            {
                _model = model;
                _translationService = translationService;
                _navigationService = navigationService;
                _settingsProvider = settingsProvider;
            }
            public RunsheetTypeItemViewModel(RunSheetType model, string waybill, ITranslationService translationService, IMvxNavigationService navigationService, ISettingsProvider settingsProvider)
                : this(model, translationService, navigationService, settingsProvider)
            {
                _waybill = waybill;
            }

            public string Description => _model.Description;
            public string DescriptionText => _translationService.Format("Runsheet_Create", _model.Description);
            /// <summary>
            /// The type's Id is passed on as the runsheet type in the navigation parameters.
            /// </summary>
            public int Type => _model.Id;

            public ICommand NewRunsheetCommand2
            {
                get
                {
                    return new MvxCommand(() => NewRunsheet(Type));
                }
            }


            /// <summary>
            /// If LoadTimeSlots returns null, TimeSlots stays an empty list and the count check
            /// sends the user to the create screen. If TimeFrames is null, TimeSlots becomes null
            /// and the else branch does the same. Every create-screen route here uses a cap of 150.
            /// </summary>
            private void NewRunsheet(int type)
            {
                List<TimelineViewModel> TimeSlots = new List<TimelineViewModel>();
                if (_settingsProvider?.LoadTimeSlots() != null)
                {
                    TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames?.Select(r => new TimelineViewModel(r, _navigationService))
                         .ToList();
                }
                if (TimeSlots != null)
                {
                    if (TimeSlots.Count == 0)
                    {
                        _navigationService.Navigate<CreateRunsheetViewModel, object>(new CreateRunsheetParams() { Type = type, Waybill = _waybill, TimeSlotMaxNoShipments= 150 }, null, default);
                        return;
                    }
                    var TimeSlots2 = TimeSlots.ToList();
                    // Ended slots are removed while walking a copy. At 18:00, slots ending at
                    // 12:00 and 17:00 are both removed, leaving none, so the create screen opens.
                    foreach (var item in TimeSlots2)
                    {
                        if (GetTimeSlotDateTime(item?.ToTime) - DateTime.Now < TimeSpan.FromMinutes(0))
                        {
                            TimeSlots.Remove(item);//remove timeslots in the past
                        }
                    }
                    if (TimeSlots.Count > 0)
                    {
                        // No serialized runsheet is passed, so the timeline starts without one and
                        // re-filters the slots itself.
                        _navigationService.Navigate<RunsheetTimelineViewModel, object>(new RunsheetTimelineParams() { Type = type, Waybill = _waybill }, null, default);
                    }
                    else
                    {
                        _navigationService.Navigate<CreateRunsheetViewModel, object>(new CreateRunsheetParams() { Type = type, Waybill = _waybill , TimeSlotMaxNoShipments = 150}, null, default);
                    }
                }
                else
                {
                    _navigationService.Navigate<CreateRunsheetViewModel, object>(new CreateRunsheetParams() { Type = type, Waybill = _waybill , TimeSlotMaxNoShipments = 150}, null, default);
                }
            }
            /// <summary>
            /// Uses the same "hours:minutes" parsing as the timeline screen.
            /// </summary>
            public DateTime GetTimeSlotDateTime(string str)
            {
                string[] splitStr = str.Split(':');
                var tempDate = DateTime.Now.Date;

                return tempDate.Add(new TimeSpan(int.Parse(splitStr[0]), int.Parse(splitStr[1]), 0));
            }
            

        }

        public NotificationsViewModel Notifications { get; private set; }


    }
}
