/*
 * Lets the user scan waybills of unconfirmed route tasks and assign them as one batch to a
 * delivery time slot. The constructor seeds ScannedItems from an unsubmitted runsheet and wraps
 * the unconfirmed route's unordered and scan-order tasks. RefreshTimeSlots then moves tasks
 * between those two lists by whether their TimeSlotId matches a loaded slot, and counts shipments
 * per slot. WaybillAvailable accepts only waybills matching an unordered task's Hawb. Complete
 * asks for a slot, checks its capacity, stamps the slot on the matching tasks, pushes them to the
 * web service and returns to the main panorama with a sync request.
 */
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using MvvmCross;
using System.Collections.ObjectModel;
using Quadetro.Phone.ServiceLayers.MyRoute;
using System.Windows.Input;
using static Quadetro.Phone.Core.ViewModels.Runsheet.CreateRunsheetViewModel;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class TimeSlotRunsheetViewModel : ViewModelBase
    {
        private readonly ITaskDataProvider _taskDataProvider;
        /// <summary>
        /// Distinct product groups taken from the settings' product types, handed to every
        /// RunsheetItemViewModel this class creates.
        /// </summary>
        private readonly List<string> _groups;
        private readonly List<PrintServer> _printers;
        /// <summary>
        /// Unsubmitted runsheet from the task data provider; its shipments seed ScannedItems, and
        /// Init sets its TypeId.
        /// </summary>
        private readonly Model.Runsheet _model;

        private readonly IBeepService _beepService;
        private readonly ILogger _logger = Logging.Get<CreateRunsheetViewModel>();
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;
        private readonly IMyRoute _myRoute;

        /// <summary>
        /// Set while WaybillAvailable handles a scan; a scan that arrives while it is set is
        /// dropped, not queued.
        /// </summary>
        public bool ScannerBusy = false;
        /// <summary>
        /// Raised by AddScannedItem with the item just added, so a view can bring it into sight.
        /// </summary>
        public event Action<RunsheetItemViewModel> ScrollToItem;
        public string Title => _translationService.Format("Runsheet_TimeSlot");

        /// <summary>
        /// Tasks whose TimeSlotId matches no loaded slot; only their Hawbs are accepted by
        /// WaybillAvailable and updated by Complete.
        /// </summary>
        public List<SelectableTaskViewModel> UnorderedTasks { get; set; }
        /// <summary>
        /// Tasks already placed in a loaded slot; RefreshTimeSlots counts these against each slot's
        /// NoShipments.
        /// </summary>
        public List<SelectableTaskViewModel> ScanOrderRoute { get; set; }

        /// <summary>
        /// Sorted by FromTime, then ToTime; Complete indexes it with the index the slot dialog
        /// returns.
        /// </summary>
        public List<Timeline> TimeSlots { get; set; }

        public ObservableCollection<RunsheetItemViewModel> ScannedItems { get; } = new ObservableCollection<RunsheetItemViewModel>();

        public TimeSlotRunsheetViewModel(IAsyncWebService asyncWebService, ITaskDataProvider taskDataProvider, INotificationService notificationService, ISettingsProvider settingsProvider, IUserSession userSession, IBeepService beepService, IMessageBoxService messageBoxService, ITranslationService translationService, IMvxNavigationService navigationService, IMyRoute myRoute)
        {
            _taskDataProvider = taskDataProvider;
            _groups = settingsProvider.GetQuadetroSettings().ProductTypes.Select(t => t.ProductGroup).Distinct().ToList();
            _printers = settingsProvider.GetQuadetroSettings().PrintServers;

            _beepService = beepService;
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _navigationService = navigationService;
            _taskDataProvider = taskDataProvider;
            _myRoute = myRoute;
            _model = _taskDataProvider.CreateUnsubmittedRunsheet();

            foreach (var item in _model.Shipments)
            {
                ScannedItems.Add(new RunsheetItemViewModel(item, _translationService, DeleteScannedItem, _groups));
            }

            // Both lists wrap tasks from the same unconfirmed route, with null as the second
            // argument to each wrapper.
            UnorderedTasks = _myRoute.UnconfirmedRoute.UnorderedTasks.Select(t => new SelectableTaskViewModel(t, null, _translationService, _messageBoxService, _navigationService)).ToList();
            ScanOrderRoute = _myRoute.UnconfirmedRoute.ScanOrderRoute.Select(t => new SelectableTaskViewModel(t, null, _translationService, _messageBoxService, _navigationService)).ToList();
            // Needs both task lists in place, because it moves entries between them.
            this.RefreshTimeSlots();
        }
        public void RefreshTimeSlots()
        {
            // When no slots are loaded TimeSlots keeps its previous value; if it was never set,
            // it becomes an empty list.
            if (_settingsProvider.LoadTimeSlots() != null)
            {
                this.TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames;
                this.TimeSlots = this.TimeSlots.OrderBy(x => this.GetTimeSlotDateTime(x.FromTime)).ThenBy(y => this.GetTimeSlotDateTime(y.ToTime)).ToList();
            }
            else if (this.TimeSlots == null)
            {
                this.TimeSlots = new List<Timeline>();
            }

            // Iterates over a copy because entries are removed during the loop. A task with
            // CollectionDetails is dropped entirely and not moved. A task whose slot is loaded
            // moves to ScanOrderRoute.
            foreach (var runsheetTask in this.UnorderedTasks.ToList())
            {
                if (runsheetTask.Model.CollectionDetails != null)
                {
                    this.UnorderedTasks.Remove(runsheetTask);
                }
                else if (this.TimeSlots.Any(x => x.Id == runsheetTask.Model.TimeSlotId))
                {
                    this.UnorderedTasks.Remove(runsheetTask);
                    if (!this.ScanOrderRoute.Contains((runsheetTask)))
                    {
                        this.ScanOrderRoute.Add(runsheetTask);
                    }
                }
            }
            // Also runs over the tasks moved in the pass above. Each task adds one to its slot's
            // NoShipments; for example, two tasks with slot 5 raise slot 5 by 2. Tasks whose slot
            // is not loaded return to UnorderedTasks.
            foreach (var runsheetTask in this.ScanOrderRoute.ToList())
            {
                if (this.TimeSlots.FirstOrDefault(x => x.Id == runsheetTask.Model.TimeSlotId) != null)
                {
                    this.TimeSlots.FirstOrDefault(x => x.Id == runsheetTask.Model.TimeSlotId).NoShipments += 1;
                }
                if (!this.TimeSlots.Any(x => x.Id == runsheetTask.Model.TimeSlotId))
                {
                    this.ScanOrderRoute.Remove(runsheetTask);
                    if (!this.UnorderedTasks.Contains((runsheetTask)))
                    {
                        this.UnorderedTasks.Add(runsheetTask);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the runsheet type. A waybill passed in navigation is added with one piece
        /// increment, with no Hawb check and no beep, unlike WaybillAvailable.
        /// </summary>
        public void Init(CreateRunsheetParams parameters)
        {
            _model.TypeId = parameters.Type;

            if (!string.IsNullOrEmpty(parameters.Waybill))
            {
                var scannedItem = new RunsheetItemViewModel(new RunsheetItem { ShipmentNumber = parameters.Waybill }, _translationService, DeleteScannedItem, _groups);
                scannedItem.IncrementPieces();
                AddScannedItem(scannedItem);
            }
        }

        public bool HasScannedItems => ScannedItems.Count > 0;

        /// <summary>
        /// A waybill matching an unordered task's Hawb is accepted; any other shows a not-on-route
        /// error. The first scan of a waybill beeps success and creates its item. A repeat scan
        /// beeps error but still adds a piece to the existing item.
        /// </summary>
        public void WaybillAvailable(string waybill)
        {
            if (!ScannerBusy)
            {
                ScannerBusy = true;
                try
                {
                    if (UnorderedTasks.Any(x => x.Model.DeliveryDetails?.Hawb == waybill))
                    {
                        var scannedItem = ScannedItems.FirstOrDefault(r => r.Waybill == waybill);

                        if (scannedItem == null)
                        {
                            _beepService.PlayBeep(BeepTypes.Success);
                            scannedItem = new RunsheetItemViewModel(new RunsheetItem { ShipmentNumber = waybill }, _translationService, DeleteScannedItem, _groups);
                            AddScannedItem(scannedItem);
                        }
                        else
                        {
                            _beepService.PlayBeep(BeepTypes.Error);
                        }

                        // Runs on both paths, so each accepted scan adds one piece.
                        scannedItem.IncrementPieces();
                    }
                    else
                    {
                        _messageBoxService.ShowError((_translationService.Format("NoTaskFound")), (_translationService.Format("MyRoute_NotOnRoute")));
                    }

                }
                catch
                { }

                // Placed after the try, so a swallowed exception still releases the scanner guard.
                ScannerBusy = false;
            }
        }

        /// <summary>
        /// Passed as the delete callback to every RunsheetItemViewModel. Renumbers the remaining
        /// items and re-raises both flags the view binds to.
        /// </summary>
        public void DeleteScannedItem(RunsheetItemViewModel item)
        {
            ScannedItems.Remove(item);
            UpdateSequence();
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// Adds, renumbers and notifies before scrolling, so the view scrolls to an item that
        /// already has its sequence.
        /// </summary>
        private void AddScannedItem(RunsheetItemViewModel item)
        {
            ScannedItems.Add(item);
            UpdateSequence();
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
            OnScrollToItem(item);
        }

        private void OnScrollToItem(RunsheetItemViewModel item)
        {
            ScrollToItem?.Invoke(item);
        }

        /// <summary>
        /// CanComplete depends on IsBusy, so it must be re-raised whenever IsBusy changes.
        /// </summary>
        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaisePropertyChanged(() => CanComplete);
        }

        public bool CanComplete => !IsBusy && HasScannedItems;

        public List<PrintServer> Printers => _printers;

        public PrintServer SelectedPrinter
        {
            get;
            set;
        }

        /// <summary>
        /// A new MvxCommand is created on each read of this property.
        /// </summary>
        public ICommand CompleteCommand => new MvxCommand(Complete);

        public async void Complete()
        {
            // Runs on the main thread because it shows dialogs and changes bound lists; errors
            // inside are shown to the user once the work finishes.
            var completion = Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(async () =>
            {
                // Only the waybill number is filled in; these entries are just shown in the slot
                // dialog.
                List<WaybillWithTimeSlot> waybills = new List<WaybillWithTimeSlot>();
                foreach (var task in ScannedItems)
                {
                    WaybillWithTimeSlot waybill = new WaybillWithTimeSlot();
                    waybill.Waybill = task.Model.ShipmentNumber;
                    waybills.Add(waybill);
                }
                if (ScannedItems.Count > 0)
                {
                    // selectedIndex from the dialog is used directly as an index into TimeSlots,
                    // so the dialog must list the slots in the same order.
                    var dialResult = await _messageBoxService.ShowTimeSlots(TimeSlots, waybills, false);
                    if (dialResult.isOk)
                    {
                        TasksWithNewTimeSlot tasksWithNewTimeSlot = new TasksWithNewTimeSlot();
                        tasksWithNewTimeSlot.TaskGuidList = new List<Guid>();
                        // Capacity check: a slot with MaxNoShipments 10 and NoShipments 7 rejects
                        // 4 scanned items (11 > 10) but accepts 3 (exactly 10).
                        if ((ScannedItems.Count() + TimeSlots[dialResult.selectedIndex].NoShipments) > TimeSlots[dialResult.selectedIndex].MaxNoShipments)
                        {
                            _messageBoxService.ShowError("ERROR", TimeSlots[dialResult.selectedIndex].Name + " have capacity  for " + TimeSlots[dialResult.selectedIndex].MaxNoShipments + " Shipments.", null);
                            // Leaves only the dispatched lambda; nothing is pushed, and completion
                            // finishes without an exception.
                            return;
                        }
                        foreach (var item in ScannedItems)
                        {
                            // Only scanned items that still match an unordered task by Hawb get
                            // the slot and have their task Guid sent. Items added through Init
                            // without a match are skipped.
                            if (UnorderedTasks.Any(x => x.Model.DeliveryDetails?.Hawb == item.Model.ShipmentNumber))
                            {
                                UnorderedTasks.First(x => x.Model.DeliveryDetails?.Hawb == item.Model.ShipmentNumber).Model.TimeSlotId = TimeSlots[dialResult.selectedIndex].Id;
                                tasksWithNewTimeSlot.TaskGuidList.Add(UnorderedTasks.First(x => x.Model.DeliveryDetails?.Hawb == item.Model.ShipmentNumber).Model.Guid);
                            }
                        }
                        tasksWithNewTimeSlot.TimeSlotId = TimeSlots[dialResult.selectedIndex].Id;
                        tasksWithNewTimeSlot.Comments = dialResult.message;
                        // Pushes the batch, waits 500 ms, then opens the main panorama with Sync
                        // set to true.
                        await _asyncWebService.PushTasksWithTimeSlot(tasksWithNewTimeSlot);
                        await Task.Delay(500);
                        await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter() { Sync = true });
                    }
                }
                else
                {
                    _messageBoxService.ShowMessage(_translationService.Format("Messages_Warning"), _translationService.Format("Timeslot_NoTasksSelectedMessage"));
                }
            }, false);
            try
            {
                await completion;
            }
            catch (Exception ex)
            {
                _messageBoxService.ShowError("ERROR", ex.Message);
            }
        }

        /// <summary>
        /// Numbers items 1-based in list order; it is called after each add and delete so the
        /// numbers stay contiguous.
        /// </summary>
        private void UpdateSequence()
        {
            for (var i = 0; i < ScannedItems.Count; i++)
            {
                ScannedItems[i].Sequence = i + 1;
            }
        }

        public void GoBack()
        {
            _navigationService.Close(this);
        }

        /// <summary>
        /// Removes by position. Only CanComplete is re-raised here, and the Sequence values are
        /// left as they were.
        /// </summary>
        public void RemoveScannedItemsAtIndex(int row)
        {
            ScannedItems.RemoveAt(row);
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// Reads "hours:minutes" as a time on today's date, with seconds set to zero; for example
        /// "09:45" gives today at 09:45:00. A part that is not numeric makes Int32.Parse throw. A
        /// string with no colon throws on the index.
        /// </summary>
        public DateTime GetTimeSlotDateTime(string str)
        {
            var stringList = str.Split(':');
            DateTime myTime = DateTime.Now;
            myTime = myTime.Date;
            return myTime.Add(new TimeSpan(Int32.Parse(stringList[0]), Int32.Parse(stringList[1]), 0));
        }
    }
}
