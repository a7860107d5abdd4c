/*
 * Shows today's remaining time slots for a runsheet and counts how many of its shipments fall in
 * each slot. Prepare builds the slot list from stored settings, sorts it by start and then end
 * time, and drops slots that have already ended. It then deserializes the runsheet if one was
 * passed and tallies its shipments per slot. Choosing a slot opens the create screen with that
 * slot's id and shipment cap, plus the re-serialized runsheet when one exists. Update recounts
 * after changes, and Complete stores the runsheet with the chosen printer before moving to the
 * submit screen.
 */
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class RunsheetTimelineViewModel : NavigationViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
       
        private readonly ISettingsProvider _settingsProvider;
        private readonly IAsyncWebService _asyncWebService;
        private readonly IUserSession _userSession;
        /// <summary>
        /// The runsheet being built. It stays null unless a serialized runsheet arrives through
        /// Prepare, and whether it is null decides which navigation branch OpenTimeSlot takes.
        /// </summary>
        public Model.Runsheet _model;
        private readonly ILogger _logger = Logging.Get<CreateRunsheetViewModel>();
        private readonly List<PrintServer> _printers;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Type and waybill are kept from the navigation parameters only so they can be handed on
        /// to the create screen.
        /// </summary>
        private int _runsheetType;
        private string _runsheetWaybill;

        public RunsheetTimelineViewModel(
            IAsyncWebService asyncWebService, ISettingsProvider settingsProvider,
            IUserSession userSession, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider, INotificationService notificationService,
             ILocationTracker locationTracker, IUserSessionManager userSessionManager,
            IUnhandledExceptionLogger unhandledExceptionLogger, IMvxNavigationService navigationService) : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync,
            taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _settingsProvider = settingsProvider;
            _asyncWebService = asyncWebService;
            Notifications = new NotificationsViewModel(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService);
            // The printer list is read from settings once, at construction, and exposed unchanged
            // through Printers.
            _printers = settingsProvider.GetQuadetroSettings().PrintServers;
            _userSession = userSession;
            _navigationService = navigationService;
        }
        /// <summary>
        /// Expects a RunsheetTimelineParams; a parameter of any other type fails the cast.
        /// </summary>
        public override void Prepare(object parameter)
        {
            Init1((RunsheetTimelineParams)parameter);
        }
        public void Init1(RunsheetTimelineParams parameters)
        {
            // Slots are built first so the counting loop below has slots to increment.
            FillTimeFrames();
            _runsheetType = parameters.Type;
            _runsheetWaybill = parameters.Waybill;
            if (parameters.SerializedRunsheet != null)
            {
                // Without a serialized runsheet, _model keeps its current value.
                _model = JsonSerializer.Deserialise<Model.Runsheet>(parameters.SerializedRunsheet);

            }
            if (_model != null)
            {
                // Each shipment increments every slot whose Id equals its TimeSlotId. For example,
                // shipments with slot ids 3, 3 and 5 give slot 3 a count of 2 and slot 5 a count
                // of 1. Shipments whose slot was dropped as past are not counted anywhere.
                foreach (var item in _model.Shipments)
                {
                    foreach (var timeslot in TimeSlots)
                    {
                        if(item.TimeSlotId == timeslot.Id)
                        {
                            timeslot.ShipmentCount++;
                        }
                    }
                }
            }


            if (_model != null)
            {
                // Without a runsheet, HasScannedItems keeps its default of false, so CanComplete
                // stays false.
                HasScannedItems = _model.Shipments.Count > 0;
            }

            // TimeSlots is a plain auto-property, so bindings refresh only through these explicit
            // notifications.
            RaisePropertyChanged(() => TimeSlots);
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
        }
        public void FillTimeFrames()
        {
            // Each stored time frame is wrapped in a TimelineViewModel.
            TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames.Select(r => new TimelineViewModel(r, _navigationService))
                    .ToList();
            // Slots are ordered by start time as today's clock time, and then by end time to break
            // ties.
            TimeSlots = TimeSlots.OrderBy(x => GetTimeSlotDateTime(x.FromTime)).ThenBy(y => GetTimeSlotDateTime(y.ToTime)).ToList();
            // The loop walks a copy, so removing from TimeSlots inside it does not disturb the
            // enumeration.
            foreach (var item in TimeSlots.ToList())
            {
                // A slot is removed once its end time is earlier than now. At 14:30, a 12:00–14:00
                // slot is removed, but a 14:00–15:00 slot is kept because 15:00 − 14:30 is 30
                // minutes.
                if(GetTimeSlotDateTime(item.ToTime) - DateTime.Now < TimeSpan.FromMinutes(0))
                {
                    TimeSlots.Remove(item);//remove timeslots in the past
                }
            }
            RaisePropertyChanged(() => TimeSlots);
        }
        /// <summary>
        /// A new command is created on every read of this property.
        /// </summary>
        public ICommand OpenTimeSlot
        {
            get
            {
                return new MvxCommand<TimelineViewModel>((item) =>
                {
                    if (_model == null)
                    {
                        // With no runsheet yet, no SerializedRunsheet is passed. A slot without
                        // MaxNoShipments gets a cap of 150.
                        _navigationService.Navigate<CreateRunsheetViewModel, object>(new CreateRunsheetParams()
                        {
                            TimeSlotId = item.Id,
                            Type = _runsheetType,
                            Waybill = _runsheetWaybill,
                            TimeSlotMaxNoShipments = item.MaxNoShipments ?? 150
                        }, null, default);
                    }
                    else
                    {
                        // The runsheet is serialized at tap time, so the create screen receives
                        // its current shipments.
                        _navigationService.Navigate<CreateRunsheetViewModel, object>(new CreateRunsheetParams()
                        {
                            TimeSlotId = item.Id,
                            SerializedRunsheet = JsonSerializer.Serialize(_model),
                            Type = _runsheetType,
                            Waybill = _runsheetWaybill,
                            TimeSlotMaxNoShipments = item.MaxNoShipments ?? 150
                        }, null, default);
                    }

                });
            }
        }

        public List<TimelineViewModel> TimeSlots { get; set; }
        public NotificationsViewModel Notifications { get; private set; }

        public List<PrintServer> Printers => _printers;

        public PrintServer SelectedPrinter { get; set; }

        public bool HasScannedItems { get; set; }

        /// <summary>
        /// CanComplete depends on IsBusy, so its binding must be notified whenever IsBusy changes.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();

            RaisePropertyChanged(() => CanComplete);
        }
        /// <summary>
        /// Does nothing when there is no runsheet. Counts are reset to zero before the recount so
        /// that repeated calls do not accumulate.
        /// </summary>
        public void Update()
        {
            if(_model != null)
            {
                HasScannedItems = _model.Shipments.Count > 0;
                foreach (var item in TimeSlots)
                {
                    item.ShipmentCount = 0;
                }

                if (_model != null)
                {
                    foreach (var item in _model.Shipments)
                    {
                        foreach (var timeslot in TimeSlots)
                        {
                            if (item.TimeSlotId == timeslot.Id)
                            {
                                timeslot.ShipmentCount++;
                            }
                        }
                    }
                }

                RaisePropertyChanged(() => HasScannedItems);
                RaisePropertyChanged(() => TimeSlots);
                RaisePropertyChanged(() => CanComplete);
            }

        }
        /// <summary>
        /// Completion is allowed only when no work is in progress and the runsheet has at least one
        /// shipment.
        /// </summary>
        public bool CanComplete => !IsBusy && HasScannedItems;

        public ICommand CompleteCommand
        {
            get
            {
                return new MvxCommand(Complete);
            }
        }

        /// <summary>
        /// Stores the runsheet and moves to the submit screen. PrintServer becomes the selected
        /// printer's id as a string, or null when no printer is chosen. Exceptions thrown while
        /// storing are passed to HandleException, and IsBusy is reset either way.
        /// </summary>
        public void Complete()
        {
            try
            {
                IsBusy = true;
                _model.PrintServer = SelectedPrinter?.Id.ToString();
                 _model.Shipments = _model.Shipments;
                _taskDataProvider.AddRunsheet(_model);
                // Navigation is started but not awaited, so the finally block clears IsBusy
                // without waiting for navigation to finish.
                _ = _navigationService.Navigate<SubmitRunsheetViewModel>();
                
            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, "Error submitting runsheet");
            }
            finally
            {
                IsBusy = false;
            }
        }
        public void GoToMainRunsheet()
        {
            // Navigation is started and not awaited.
            _ = _navigationService.Navigate<RunsheetsViewModel>();
        }

        /// <summary>
        /// Parses an "hours:minutes" string as that clock time today. For example, "09:45" gives
        /// today at 09:45, and "24:00" gives midnight at the start of tomorrow. A string with no
        /// ':' throws IndexOutOfRangeException, and non-numeric parts throw FormatException.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            string[] splitStr = str.Split(':');
            var tempDate = DateTime.Now.Date;

            return tempDate.Add(new TimeSpan(int.Parse(splitStr[0]), int.Parse(splitStr[1]), 0));
        }

    }
}
