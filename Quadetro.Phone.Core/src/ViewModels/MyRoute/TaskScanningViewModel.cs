/*
 * Collects scanned deliveries before starting them as one batch. WaybillAvailable handles each
 * scan: it drops scans while one is in progress and matches the waybill case-insensitively against
 * items already scanned. A repeat increments that item's pieces, a new waybill is looked up
 * locally and added with related tasks searched, and an unknown one offers runsheet creation or
 * closing the page. Related tasks the user accepts come back through the TasksAccepted event and
 * are appended. Complete checks for piece shortfalls, starts all scanned tasks through IMyRoute
 * and then closes, first opening required-task scanning under StartTaskNewFlow.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.DataTemplate;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using static Quadetro.Phone.Core.ViewModels.Runsheet.RunsheetsViewModel;
using Task = System.Threading.Tasks.Task;

namespace Quadetro.Phone.Core.ViewModels.MyRoute
{
    public class TaskScanningViewModel : ViewModelBase
    {
        private readonly IMyRoute _myRoute;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IBeepService _beepService;
        private readonly ITranslationService _translationService;
        private List<RunsheetTypeItemViewModel> _runsheetTypes;
        private readonly IMvxNavigationService _navigationService;
        private bool _showingMessageBox;
        /// <summary>
        /// Stays true for the whole of a scan's handling, awaited dialogs included, so scans that
        /// arrive meanwhile are dropped, not queued.
        /// </summary>
        public bool ScannerBusy;
        private readonly Quadetro.Phone.ServiceLayers.Logging.ILogger _logger = Quadetro.Phone.ServiceLayers.Logging.Logging.Get<TaskScanningViewModel>();

        public TaskScanningViewModel(IMyRoute myRoute,ITaskDataProvider taskDataProvider, IMessageBoxService messageBoxService, ISettingsProvider settingsProvider, IDeviceInfo deviceInfo, IBeepService beepService, ITranslationService translationService, IMvxNavigationService navigationService)
        {
            _myRoute = myRoute;
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _settingsProvider = settingsProvider;
            _deviceInfo = deviceInfo;
            _beepService = beepService;
            _translationService = translationService;
            _navigationService = navigationService;
            // Related-task lookup is owned here, and accepted tasks flow back through the
            // subscribed handler.
            RelatedTasks = new RelatedTasksViewModel(_taskDataProvider, _myRoute, navigationService);
            RelatedTasks.TasksAccepted += OtherDeliveriesOnTasksAccepted;
        }

        /// <summary>
        /// Accepted tasks are appended straight to ScannedItems, without the
        /// HasScannedItems/CanComplete notifications and scroll request that AddScannedItem raises.
        /// </summary>
        private void OtherDeliveriesOnTasksAccepted(object sender, IEnumerable<CourierTask> courierTasks)
        {
            foreach (var scannedItemViewModel in courierTasks.Select(t=>new ScannedDeliveryViewModel(t, DeleteScannedItem, _settingsProvider, _messageBoxService, null, _navigationService)))
            {
                ScannedItems.Add(scannedItemViewModel);
            }
        }

        public RelatedTasksViewModel RelatedTasks { get; }
        public ObservableCollection<ScannedDeliveryViewModel> ScannedItems { get; } = new ObservableCollection<ScannedDeliveryViewModel>();
        public bool HasScannedItems => ScannedItems.Count > 0;
        /// <summary>
        /// Complete is offered only when not busy and at least one item exists.
        /// </summary>
        public bool CanComplete => !IsBusy && HasScannedItems;

        public bool ShowingMessageBox
        {
            get => _showingMessageBox;
            set => SetProperty(ref _showingMessageBox, value);
        }

        public ICommand CompleteCommand => new MvxCommand(Complete);

        /// <summary>
        /// The waybill is lowercased, and each existing item's waybill is lowercased for
        /// comparison, so "ab1" matches "AB1". A null waybill throws at ToLower; the catch absorbs
        /// it and the busy flag is still reset at the end.
        /// </summary>
        public async void WaybillAvailable(string waybill)
        {
            //Stop unnecessary scans, once scaning has started
            if (ScannerBusy) return;
            ScannerBusy = true;

            try
            {
                waybill = waybill.ToLower();

                var matchingScanItem = ScannedItems.FirstOrDefault(d => d.Waybill.ToLower() == waybill);

                //New scan item
                if (matchingScanItem == null)
                {
                    //Play beep for new
                    _beepService.PlayBeep(BeepTypes.New);

                    //Search for the barcode in the local database
                    var delivery = _taskDataProvider.FindDeliveryByWaybill(waybill, true, false);

                    //Not found, prompt user to create a runsheet
                    if (delivery == null)
                    {
                        // The flag is true only while the question is open, so the view can react
                        // to the dialog.
                        ShowingMessageBox = true;
                        var response = await _messageBoxService.ShowQuestion(_translationService.Format("NoTaskFound"), _translationService.Format("MyRoute_NotOnRoute"), _translationService.Format("CreateRunsheet"),_translationService.Format("Cancel"));
                        ShowingMessageBox = false;
                        if (response == MessageBoxButtons.Action1)
                        {
                            // A null runsheet type list sets RunsheetTypes to null; otherwise each
                            // type gets an item carrying the scanned waybill.
                            var vm = _settingsProvider.GetQuadetroSettings().RunSheetTypes?.Select(m => new RunsheetTypeItemViewModel(m, waybill,_translationService, _navigationService, _settingsProvider)).ToList();
                            RunsheetTypes = vm;
                        }
                        else if (response == MessageBoxButtons.Action2)
                        {
                            //Close the 'Scanning' page
                            if (_deviceInfo.DeviceType != DeviceType.Results)
                                await _navigationService.Close(this);
                        }
                        // An unknown barcode never adds an item; the scanner flag is reset
                        // before returning.
                        ScannerBusy = false;
                        return;
                    }

                         // The first scan counts as one piece. The Hawb is uppercased on the task
                         // itself, and later scans still match because the comparison lowercases
                         // both sides.
                         var scannedItem = new ScannedDeliveryViewModel(delivery,DeleteScannedItem, _settingsProvider, _messageBoxService, null ,_navigationService)
                    { EnteredPieces = 1 };
                    scannedItem.Model.DeliveryDetails.Hawb = scannedItem.Model.DeliveryDetails.Hawb.ToUpper();
                    AddScannedItem(scannedItem);

                    RelatedTasks.LookupForTask(scannedItem.Model, false, true, true);
                }
                //Existing item, increment pieces
                else
                {
                    //Play beep for existing
                    _beepService.PlayBeep(BeepTypes.Exist);
                    // Scanning the same waybill three times leaves that item at three entered
                    // pieces, counting the first scan.
                    matchingScanItem.IncrementPieces();

                    //Scroll to the updated item
                    OnScrollToItem(matchingScanItem);
                }
            }
            catch
            {
                //Ignore
            }
            // Reached after both success and a swallowed exception, so a failed scan never leaves
            // the scanner blocked.
            ScannerBusy = false;
        }

        public List<RunsheetTypeItemViewModel> RunsheetTypes
        {
            get => _runsheetTypes;
            set => SetProperty(ref _runsheetTypes, value);
        }

        /// <summary>
        /// Async void, so every failure, including the empty-list case thrown on purpose, goes to
        /// HandleException.
        /// </summary>
        public async void Complete()
        {
            try
            {
                if (!HasScannedItems)
                {
                    throw new Exception(_translationService.Format("TaskScaning_CannotCompleteError"));
                }
                    

                // Finds the first task not created by the user whose entered pieces fall short,
                // for example 2 of 3. If the dialog returns true, Complete stops without starting
                // anything.
                var mismatch = ScannedItems.Select(d => d.Model).FirstOrDefault(t => !t.UserCreated && t.EnteredPieces < t.Pieces);
                if (mismatch != null &&
                    await _messageBoxService.ShowOkCancelAsync(mismatch.DeliveryDetails.Hawb, _translationService.Format("MyRoute_PieceMismatch")) == true)
                {
                    return;
                }

                // If StartTasks reports failure, the page stays open with its items.
                var success = await _myRoute.StartTasks(ScannedItems.Select(s => s.Model).ToArray());

                if (success && _settingsProvider.GetQuadetroSettings().EntityInformation.StartTaskNewFlow)
                {
                    // The required-task screen is opened before this page is closed, so the user
                    // moves straight on to it.
                    await _navigationService.Navigate<RequiredTaskScanningViewModel>();
                    await _navigationService.Close(this);
                }
                else if (success)
                    await _navigationService.Close(this);
            }
            catch (Exception exception)
            {
                HandleException(_logger, exception, TranslationService.Format("TaskScaning_ErrorStartingTasks"));
            }
        }

        /// <summary>
        /// Handed to each ScannedDeliveryViewModel as its delete callback, so an item can remove
        /// itself and refresh the Complete state.
        /// </summary>
        public void DeleteScannedItem(ScannedDeliveryViewModel item)
        {
            ScannedItems.Remove(item);
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
        }

        private void AddScannedItem(ScannedDeliveryViewModel item)
        {
            ScannedItems.Add(item);
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
            OnScrollToItem(item);
        }

        /// <summary>
        /// Raised for new scans and for repeats, so the view can bring the affected row into sight.
        /// </summary>
        public event EventHandler<ScannedDeliveryViewModel> ScrollToItem;

        private void OnScrollToItem(ScannedDeliveryViewModel item)
        {
            ScrollToItem?.Invoke(this, item);
        }
    }
}
