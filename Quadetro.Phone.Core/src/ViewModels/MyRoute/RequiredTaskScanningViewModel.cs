/*
 * Runs a screen where a courier picks which open delivery and collection tasks to start next. The
 * constructor takes a snapshot of eligible tasks from the task provider and wraps each one for
 * display. These wrappers go into a master list (AllItems) and a displayed list (ScannedItems).
 * Barcode scans, the related-tasks view model's TasksAccepted event and per-item selection
 * callbacks then select or add items, while ShowFilterAsync rebuilds the displayed list from the
 * master one. Complete stores the selected models through the settings provider and closes the
 * screen, and RefreshTimeSlots keeps a sorted list of today's time frames.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class RequiredTaskScanningViewModel : ViewModelBase
    {
        private readonly ILogger _logger = Logging.Get<TaskScanningViewModel>();
        private readonly IMyRoute _myRoute;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IBeepService _beepService;
        private readonly ITranslationService _translationService;
        /// <summary>
        /// Snapshot of eligible tasks taken once in the constructor. isAlreadyNotSelected searches
        /// this list, so tasks added later by scanning or acceptance are never part of that search.
        /// </summary>
        private List<CourierTask> tasks = new List<CourierTask>();
        /// <summary>
        /// AllItems is the master set that filters rebuild from. ScannedItems is what the list
        /// shows after filtering and deletion, and every selection check reads only ScannedItems.
        /// </summary>
        public ObservableCollection<ScannedDeliveryViewModel> AllItems { get; set; } = new ObservableCollection<ScannedDeliveryViewModel>();
        public ObservableCollection<ScannedDeliveryViewModel> ScannedItems { get; set; } =new ObservableCollection<ScannedDeliveryViewModel>();

        private List<RunsheetsViewModel.RunsheetTypeItemViewModel> _runsheetTypes;
        public List<Timeline> TimeSlots { get; set; }
        private bool _showingMessageBox;
        /// <summary>
        /// Raised with an item so the view can bring it into sight after a scan or an add.
        /// </summary>
        public event EventHandler<ScannedDeliveryViewModel> ScrollToItem;


        private readonly Action<RequiredTaskScanningViewModel> _selected;
        private readonly IMvxNavigationService _navigationService;
        public RequiredTaskScanningViewModel(IMyRoute myRoute, ITaskDataProvider taskDataProvider,
            IMessageBoxService messageBoxService, ISettingsProvider settingsProvider, IDeviceInfo deviceInfo,
            IBeepService beepService, ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _myRoute = myRoute;
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _settingsProvider = settingsProvider;
            _deviceInfo = deviceInfo;
            _beepService = beepService;
            _translationService = translationService;
            _navigationService = navigationService;

            // RelatedTasks is created before the task snapshot, and its TasksAccepted event feeds
            // accepted tasks back into ScannedItems through OtherDeliveriesOnTasksAccepted.
            this.RelatedTasks = new RelatedTasksViewModel(_taskDataProvider, _myRoute, _navigationService);
            this.RelatedTasks.TasksAccepted += OtherDeliveriesOnTasksAccepted;

            // Keeps only deliveries and collections that are new or opened, not part of any
            // started task group and not entered in error. IsTaskStarted reads _myRoute, so
            // _myRoute must already be assigned at this point.
            tasks = _taskDataProvider.GetAll().Where(t =>
                (t.Type == CourierTaskType.Delivery || t.Type == CourierTaskType.Collection)
                && t.IsNewOrOpened
                && !IsTaskStarted(t) && t.Status != CourierTaskStatus.EnteredInError).ToList();

            foreach (var item in tasks.Select(t => new ScannedDeliveryViewModel(t, DeleteScannedItem, _settingsProvider, _messageBoxService, TaskSelected,_navigationService)))
            {
                this.ScannedItems.Add(item);
            }

            // AllItems receives the same wrapper instances as ScannedItems, so later reference
            // checks with Contains match between the two lists.
            foreach (var item in ScannedItems)
            {
                AllItems.Add(item);
            }

            TimeSlots = new List<Timeline>();
            // Must run after AllItems is filled, because the pruning in RefreshTimeSlots only
            // happens when AllItems is non-empty.
            RefreshTimeSlots();
        }
        private bool IsTaskStarted(CourierTask courierTask)
        {
            if (this._myRoute.StartedTasks == null)
                return false;

            // A task counts as started when any group in StartedTasks contains it. A null
            // StartedTasks means nothing is started.
            return this._myRoute.StartedTasks.Any(t => t.Contains(courierTask));
        }

        /// <summary>
        /// Selection callback handed to every item wrapper. The related-task lookup runs only when
        /// the item became selected and some matching item in the list is still unselected.
        /// </summary>
        private void TaskSelected(ScannedDeliveryViewModel task)
        {
            if (task.IsSelected && isAlreadyNotSelected(task))
            {
                RelatedTasks.LookupForSameTimeSlotTask(task.Model,false, false, true);
            }
        }

        public bool isAlreadyNotSelected(ScannedDeliveryViewModel task)
        {
            // The query is deferred, so it is evaluated again for each Contains call in the loop
            // below. It matches other editable, unstarted tasks with no "FRT" shipment that share
            // a mobile number of at least 5 characters. The phone check comes separately, so any
            // task sharing a phone number of at least 5 characters also matches, e.g. Phone
            // "55512" matches while "5551" does not.
            var result = tasks.Where(x =>
            {
                if (x.IsEditable && x != task.Model && !IsTaskStarted(x))
                {
                    var HasFrt = x.Shipments?.Any(s => s.ProductGroup == "FRT") ?? false;

                    if (!HasFrt && x.Mobile == task.Model.Mobile && !string.IsNullOrEmpty(task.Model.Mobile) && task.Model.Mobile.Length >= 5)
                        return true;
                }

                if (x.Phone == task.Model.Phone && !string.IsNullOrEmpty(task.Model.Phone))
                    return task.Model.Phone.Length >= 5;
                return false;
            });
            // Returns true at the first displayed item whose model is in the match set and is not
            // yet selected. It returns false when every match is already selected or none is
            // shown.
            foreach (var scanneditem in ScannedItems)
            {
                if (result.Contains(scanneditem.Model))
                {
                    if (!scanneditem.IsSelected)
                        return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Accepted tasks are matched to displayed items by ExternalId. An existing item is just
        /// marked selected, and the new wrapper built for it is discarded. An unknown task is added
        /// as a new item.
        /// </summary>
        private void OtherDeliveriesOnTasksAccepted(object sender, IEnumerable<CourierTask> courierTasks)
        {
            foreach (var task in courierTasks.Select(t => new ScannedDeliveryViewModel(t, DeleteScannedItem, _settingsProvider, _messageBoxService, TaskSelected, _navigationService)))
            {
                if (ScannedItems.Any(x => x.Model.ExternalId == task.Model.ExternalId))
                {
                    ScannedItems.First(x => x.Model.ExternalId == task.Model.ExternalId).IsSelected = true;
                    this.RaisePropertyChanged(() => ScannedItems);
                }
                else
                    ScannedItems.Add(task);
            }
            // Copies any newly added items into AllItems so that a later filter reset keeps them.
            foreach (var item in ScannedItems)
            {
                if (!AllItems.Contains(item))
                    AllItems.Add(item);
            }
        }

        /// <summary>
        /// Index 0 shows everything, 1 only items with DeliveryDetails, 2 only items with
        /// CollectionDetails. Any other index leaves the list unchanged. Because the list is
        /// rebuilt from AllItems, items removed through DeleteScannedItem come back.
        /// </summary>
        public async void ShowFilterAsync(DialogResult result)
        {
            if (result.selectedIndex == 0)
            {

                ScannedItems.Clear();
                foreach (var item in AllItems)
                {
                    ScannedItems.Add(item);
                }
                RaisePropertyChanged(() => ScannedItems);
            }
            else if (result.selectedIndex == 1)
            {
                ScannedItems.Clear();
                foreach (var item in AllItems)
                {
                    if (item.Model.DeliveryDetails != null)
                        ScannedItems.Add(item);
                }
                RaisePropertyChanged(() => ScannedItems);
            }
            else if (result.selectedIndex == 2)
            {
                ScannedItems.Clear();
                foreach (var item in AllItems)
                {
                    if (item.Model.CollectionDetails != null)
                        ScannedItems.Add(item);
                }
                RaisePropertyChanged(() => ScannedItems);
            }
        }
        public RelatedTasksViewModel RelatedTasks { get; }

        public bool HasScannedItems
        {
            // True when at least one displayed item is selected. Items hidden by a filter do not
            // count.
            get { return ScannedItems.Where(x => x.IsSelected).Count() > 0; }
        }

        public bool CanComplete
        {
            get { return !IsBusy && HasScannedItems; }
        }

        public bool ShowingMessageBox
        {
            get { return _showingMessageBox; }
            set { SetProperty(ref _showingMessageBox, value); }
        }

        public ICommand CompleteCommand
        {
            // A new command instance is built on each read.
            get { return new MvxCommand(Complete); }
        }


        /// <summary>
        /// Guards against overlapping scans. It is set for the duration of WaybillAvailable and
        /// reset in finally, even after the early return or a swallowed exception.
        /// </summary>
        public bool ScannerBusy;
        public void WaybillAvailable(string waybill)
        {
            if (ScannerBusy)
                return;

            ScannerBusy = true;

            try
            {
                // Matching ignores case: the scan is lowered here and each candidate is lowered
                // before comparing.
                waybill = waybill.ToLower();
                bool foundinScannedItems = false;
                // First pass: each displayed item is compared by Hawb when it has DeliveryDetails,
                // otherwise by CollectionReference. A scan that matches neither falls through to
                // the not-on-route message.
                foreach (var item in ScannedItems)
                {
                    if (item.Model.DeliveryDetails != null)
                    {
                        if (item.Model.DeliveryDetails.Hawb.ToLower() == waybill)
                        {
                            foundinScannedItems = true;
                            break;
                        }
                    }
                    else if (item.Model.CollectionDetails != null)
                    {
                        if (item.Model.CollectionDetails.CollectionReference.ToLower() == waybill)
                        {
                            foundinScannedItems = true;
                            break;
                        }
                    }
                }

                if (foundinScannedItems)
                {
                    ScannedDeliveryViewModel scannedDelivery = null;

                    // Second pass looks for an exact match on the item's Waybill property. When
                    // nothing matches, the task is fetched from the provider and added as a new
                    // item.
                    foreach (var item in ScannedItems)
                    {
                        if (item.Waybill != null && item.Waybill.ToLower() == waybill)
                        {
                            scannedDelivery = item;
                            break;
                        }
                    }

                    if (scannedDelivery == null)
                    {
                        _beepService.PlayBeep(BeepTypes.Error);

                        var task = _taskDataProvider.FindDeliveryByWaybill(waybill, true);

                        if (task == null)
                        {
                            ShowingMessageBox = true;
                            _messageBoxService.ShowError(_translationService.Format("NoTaskFound"),
                                _translationService.Format("MyRoute_NotOnRoute"));
                            return;
                        }

                        // A task fetched by waybill starts with one entered piece, and its Hawb is
                        // uppercased before the item is added.
                        var newItem = new ScannedDeliveryViewModel(task, DeleteScannedItem, _settingsProvider, _messageBoxService, TaskSelected, _navigationService)
                        {
                            EnteredPieces = 1
                        };
                        newItem.Model.DeliveryDetails.Hawb = newItem.Model.DeliveryDetails.Hawb.ToUpper();
                        AddScannedItem(newItem);
                        // Selects the item by ExternalId and then asks RelatedTasks for tasks
                        // linked to the scanned one.
                        ScannedItems.FirstOrDefault(x => x.Model.ExternalId == newItem.Model.ExternalId).IsSelected = true;
                        this.RelatedTasks.LookupForTask(newItem.Model, false, true, true);
                    }
                    else
                    {
                        _beepService.PlayBeep(BeepTypes.Success);
                        ScannedItems.FirstOrDefault(x => x.Model.ExternalId == scannedDelivery.Model.ExternalId).IsSelected = true;
                        this.RelatedTasks.LookupForTask(scannedDelivery.Model, false, true, true);
                        OnScrollToItem(scannedDelivery);
                    }
                }
                else
                {

                    _beepService.PlayBeep(BeepTypes.Success);
                    _messageBoxService.ShowError(_translationService.Format("NoTaskFound"), _translationService.Format("MyRoute_NotOnRoute"));
                }
            }
            catch
            { }
            finally
            {
                ScannerBusy = false;
            }
        }

        public List<RunsheetsViewModel.RunsheetTypeItemViewModel> RunsheetTypes
        {
            get
            {
                return _runsheetTypes;
            }
            set
            {
                SetProperty(ref _runsheetTypes, value);
            }
        }

        public async void Complete()
        {
            try
            {
                // The exception is caught below and reported through HandleException, so an empty
                // selection shows the translated error instead of closing.
                if (HasScannedItems == false)
                    throw new Exception(_translationService.Format("TaskScaning_CannotCompleteError"));

                // Only the selected items currently displayed are stored, and this happens before
                // the screen closes.
                _settingsProvider.StoreNextTasks(this.ScannedItems.Where(x => x.IsSelected).Select(s => s.Model).ToList());

                await _navigationService.Close(this);

            }
            catch (Exception ex)
            {
                this.HandleException(_logger, ex, ViewModelBase.TranslationService.Format("TaskScaning_ErrorStartingTasks"));
            }
        }

        public void DeleteScannedItem(ScannedDeliveryViewModel item)
        {
            // The item is removed from ScannedItems only. It stays in AllItems, so clearing the
            // filter shows it again.
            this.ScannedItems.Remove(item);
            this.RaisePropertyChanged(() => HasScannedItems);
            this.RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// Only same-kind shipments can share the list. SMART and non-SMART items are never mixed.
        /// A rejected item is still scrolled to. Listed items without DeliveryDetails are not
        /// compared.
        /// </summary>
        private void AddScannedItem(ScannedDeliveryViewModel item)
        {
            if (ScannedItems.Count() > 0)
            {
                if (ScannedItems.All(x=> x.Model.DeliveryDetails == null || x.Model.DeliveryDetails.IsSmartShipment == item.Model.DeliveryDetails.IsSmartShipment))
                {
                    ScannedItems.Add(item);
                    this.RaisePropertyChanged(() => HasScannedItems);
                    this.RaisePropertyChanged(() => CanComplete);
                }
                else
                {
                    _messageBoxService.ShowError("Warning","Please note that selecting SMART and Non-SMART shipments is not allowed");
                }
            }
            else
            {
                ScannedItems.Add(item);
                this.RaisePropertyChanged(() => HasScannedItems);
                this.RaisePropertyChanged(() => CanComplete);
            }
            OnScrollToItem(item);

            // Syncs AllItems with ScannedItems. A rejected item never reached ScannedItems, so it
            // is not added here either.
            foreach (var items in ScannedItems)
            {
                if (!AllItems.Contains(items))
                    AllItems.Add(items);
            }



        }
        private void OnScrollToItem(ScannedDeliveryViewModel item)
        {
            ScrollToItem?.Invoke(this, item);
        }

        public void RefreshTimeSlots()
        {
            // When no time slots are stored, the existing list (empty from the constructor) is
            // kept. Otherwise slots are sorted by start time and then by end time.
            if(_settingsProvider.LoadTimeSlots()!=null)
            {
                TimeSlots = _settingsProvider.LoadTimeSlots().TimeFrames;

                TimeSlots = TimeSlots.OrderBy(x => GetTimeSlotDateTime(x.FromTime)).ThenBy(y => GetTimeSlotDateTime(y.ToTime)).ToList();

            }
            // Iterates over a copy so removing from TimeSlots is allowed inside the loop. A slot
            // is dropped when its end time today has passed, it has no shipments, no item uses its
            // Id, and AllItems is non-empty. For example, a slot ending "09:30" checked at 10:00
            // gives -30 minutes and qualifies.
            foreach (var item in TimeSlots.ToList())
            {
                if (GetTimeSlotDateTime(item.ToTime) - DateTime.Now < TimeSpan.FromMinutes(0) && item.NoShipments == 0 && !AllItems.Any(x => x.Model.TimeSlotId == item.Id) && AllItems.Count>0)
                {
                    TimeSlots.Remove(item);
                }
            }
        }
        /// <summary>
        /// Parses an "HH:mm" string as that time on today's date, e.g. "14:30" gives today at
        /// 14:30:00. Any part after the minutes is ignored. A string without a colon throws
        /// IndexOutOfRangeException, and non-numeric parts make int.Parse throw FormatException.
        /// </summary>
        public static DateTime GetTimeSlotDateTime(string str)
        {
            var time = str.Split(':');
            return DateTime.Now.Date.Add(new TimeSpan(int.Parse(time[0]), int.Parse(time[1]), 0));
        }
    }
}
