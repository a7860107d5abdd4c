/*
 * Lets a courier scan substitute waybills to attach to one collection of a courier task, the
 * collection whose Hawb equals AddedWaybill. Prepare and Init1 load the task and any earlier
 * substitute list, building one row per waybill. HandleWaybill checks each new scan against the
 * task, the added waybill, completed tasks and the existing rows before adding both a row and a
 * string. HandleWaybill, RemoveCollection and DeleteClicked keep ScannedWaybill and
 * ScannedCollections in step, and ScanCount mirrors the rows to drive the count texts. Accept
 * writes the list onto the matching collection and closes, Cancel only closes, and both need
 * Prepare to have set CourierTask first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross.Commands;
using MvvmCross.IoC;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    public class CollectionScanRelatedWaybillViewModel : ViewModelBase
    {
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IValidator _validator;
        private readonly IAnalytics _analytics;
        private readonly IBeepService _beepService;
        private readonly IUserSession _userSession;
        /// <summary>
        /// Backing value for ScanCount, read directly by ScanSuffix and ScanCountFomatted.
        /// </summary>
        private int _scanCount ;
        private readonly IMvxNavigationService _navigationService;
        public List<string> ScannedWaybill { get; set; } = new List<string>();
        public string AddedWaybill { get; private set; }
        /// <summary>
        /// Starts true and turns false only when the task's expected charges are exactly zero;
        /// missing details or a null amount leave it true. Each row copies it as CashExpected when
        /// the row is built.
        /// </summary>
        private bool _cashExpected = true;
        /// <summary>
        /// Public backing field for ScannedCollections; its setter raises no change notification.
        /// </summary>
        public ObservableCollection<CollectionViewModel> _ScannedCollections = new ObservableCollection<CollectionViewModel>();

        public CollectionScanRelatedWaybillViewModel(IMessageBoxService messageBoxService, ITaskDataProvider taskDataProvider, IValidator validator, IAnalytics analytics, IBeepService beepService, IUserSession userSession, IMvxNavigationService navigationService)
        {
            _messageBoxService = messageBoxService;
            _taskDataProvider = taskDataProvider;
            _validator = validator;
            _analytics = analytics;
            _beepService = beepService;
            _userSession = userSession;
            _navigationService = navigationService;
        }

        public override void Prepare(object parameters)
        {
            // The cast throws if the navigation parameter is of any other type.
            Init1((CollectionScanRelatedWaybillDetails)parameters);
        }

        public void Init1(CollectionScanRelatedWaybillDetails parameters)
        {
            AddedWaybill = parameters.AddedWaybill;
            CourierTask = _taskDataProvider.GetTask(parameters.Task);
            // With ExpectedCharges equal to 0 the comparison is true; with a null task, null
            // details or null charges the lifted comparison is false, so cash stays expected.
            if (CourierTask?.CollectionDetails?.ExpectedCharges == 0)
            {
                _cashExpected = false;
            }
            
            // An adopted list is the caller's own list object, so later scans and removals also
            // change it, and Cancel does not undo that.
            if (parameters.DummyWaybill?.Count > 0)
            {
                
                ScannedWaybill = parameters.DummyWaybill;
            }

            // A non-null but empty list still replaces the rows with a fresh empty collection,
            // while ScannedWaybill keeps its own empty list.
            if (parameters?.DummyWaybill != null)
            {
                ScannedCollections = new ObservableCollection<CollectionViewModel>();
                foreach (string waybill in parameters?.DummyWaybill)
                {
                    // Each loaded row gets RemoveCollection for both callbacks, while rows added
                    // by HandleWaybill get null for the second.
                    ScannedCollections.Add(new CollectionViewModel(new CourierTaskCollection { Hawb = waybill }, RemoveCollection, RemoveCollection, _taskDataProvider, _navigationService) { CashExpected = _cashExpected });
                }
            }

            UpdateScanCount();

            RaisePropertyChanged(() => ScannedWaybill);
            RaisePropertyChanged(() => HasScannedWaybill);
        }
        
        /// <summary>
        /// Removes the row's waybill string and the row itself, so both stores shrink together
        /// before the count is refreshed.
        /// </summary>
        private void RemoveCollection(CollectionViewModel collection)
        {
            ScannedWaybill.Remove(collection.WaybillNumber);
            ScannedCollections.Remove(collection);

            UpdateScanCount();

            RaisePropertyChanged(() => HasScannedShipments);
        }
        
        private void UpdateScanCount()
        {
            // The count follows the rows, not ScannedWaybill.
            ScanCount = ScannedCollections.Count;
        }

        public CourierTask CourierTask { get; private set; }
        public bool HasScannedWaybill => ScannedWaybill?.Count > 0;
        public ObservableCollection<CollectionViewModel> ScannedCollections
        {
            get => _ScannedCollections;
            set
            {
                _ScannedCollections = value;
            }
        }

        /// <summary>
        /// Each read builds a new command object wrapping DeleteClicked.
        /// </summary>
        public ICommand DeleteCommand => new MvxCommand(DeleteClicked);
        
        public void DeleteClicked()
        {
            // This clears both the string list and the rows, and the count follows the rows.
            ScannedWaybill = new List<string>();
            ScannedCollections.Clear();
            UpdateScanCount();
            
            RaisePropertyChanged(() => HasScannedShipments);
            RaisePropertyChanged(() => ScannedWaybill);
            RaisePropertyChanged(() => HasScannedWaybill);
            RaisePropertyChanged(() => ScanCountFomatted);
        }
        
         public void HandleWaybill(string waybillNumber)
        {
            try
            {
                // Rejects null and empty input with an error message before any other check.
                if (string.IsNullOrEmpty(waybillNumber))
                {
                    _messageBoxService.ShowError(TranslationService.Format("Error"),
                        TranslationService.Format("DummyWaybill_Empty"));

                }
                else
                {
                    // Collections without a substitute list, or a task without details, match nothing.
                    if (CourierTask?.CollectionDetails?.ScannedCollections?.FirstOrDefault(x=> x.DummyWaybill != null && x.DummyWaybill.Contains(waybillNumber)) != null || AddedWaybill == waybillNumber)
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"),
                            TranslationService.Format("DummyWaybill_ErrorScanning"));
                        return;
                    }
                    // Also rejects a waybill already used as a substitute in any completed
                    // collection task.
                    if (IsDummyClosed(waybillNumber))
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"),
                            TranslationService.Format("DummyWaybill_ErrorScanning"));
                        return;

                    }
                    // Duplicates within this screen are found by the row's Hawb; for example
                    // scanning the same waybill twice shows the scanning error the second time and
                    // adds nothing.
                    if (ScannedCollections.FirstOrDefault(s => s.Model.Hawb == waybillNumber ) == null){
                        var customScannedCollection = string.IsNullOrEmpty(waybillNumber) ? null : new CourierTaskCollection { Hawb = waybillNumber };
                        var item = new CollectionViewModel(customScannedCollection, RemoveCollection, null, _taskDataProvider, _navigationService) { HasBeenScanned = true,CashExpected = _cashExpected};
                        ScannedCollections.Insert(0, item);
                        // Raises FocusCollectionViewModel so a listener can focus the new row.
                        OnFocusCollectionViewModel(item);
                        _beepService.PlayBeep(BeepTypes.Single);
                    }

                    else
                    {
                        _messageBoxService.ShowError(TranslationService.Format("Error"),
                            TranslationService.Format("DummyWaybill_ErrorScanning"));
                        return;
                    }



                    // Runs only after a row was added; every rejection path returns earlier or
                    // skips it.
                    UpdateScanCount();
                    ScannedWaybill.Add(waybillNumber);
                    _beepService.PlayBeep(BeepTypes.Single);
                    RaisePropertyChanged(() => ScannedWaybill);
                    RaisePropertyChanged(() => HasScannedWaybill);
                    RaisePropertyChanged(() => ScanCountFomatted);
                }
            }
            catch
            {
               
            }
        }
         
         
        public event Action<CollectionViewModel> FocusCollectionViewModel;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void OnFocusCollectionViewModel(CollectionViewModel collectionViewModel)
        {
            if (FocusCollectionViewModel != null)
                FocusCollectionViewModel(collectionViewModel);
        }

        /// <summary>
        /// Searches every completed collection task for a scanned collection whose substitute list
        /// contains the number.
        /// </summary>
        public bool IsDummyClosed(string dummyNo)
        {
            try
            {
                var tasks = _taskDataProvider.GetAllCollections()?.Where(x=> x.Status == CourierTaskStatus.Completed);
                // If GetAllCollections returns null, tasks is null and the foreach throws, which
                // the catch turns into false.
                foreach (var courierTask in tasks)
                {
                    var dummy = courierTask.CollectionDetails?.ScannedCollections?.FirstOrDefault(x=> x.DummyWaybill != null && x.DummyWaybill.Contains(dummyNo));
                    if (dummy != null)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch
            {
                // Any failure during the search counts as not closed, so the scan is allowed.
                return false;
            }
        }
        public ICommand AcceptCommand  => new MvxCommand(Accept);
        
        /// <summary>
        /// The scans are written only when a scanned collection matches AddedWaybill. ScannedWaybill
        /// is stored by reference.
        /// </summary>
        private void Accept()
        {
            if (CourierTask.CollectionDetails == null)
            {
                // Ensures details exist before the lookup; a task without details then matches
                // nothing and nothing is written.
                CourierTask.CollectionDetails = new CourierTaskCollectionDetails();
            }
            var collection = CourierTask.CollectionDetails.ScannedCollections?.FirstOrDefault(x => x.Hawb == AddedWaybill);
            if (collection != null)
            {
                collection.HasDummyWaybill = true;
                collection.DummyWaybill = ScannedWaybill;
            }
            // Closes in every case, including when no collection matched.
            _navigationService.Close(this);
        }

        public ICommand CancelCommand  => new MvxCommand(Cancel);
        
        private void Cancel()
        {
            _navigationService.Close(this);
        }
        /// <summary>
        /// Follows the rows, while HasScannedWaybill follows the string list.
        /// </summary>
        public bool HasScannedShipments => ScannedCollections.Count > 0;
      

        public int ScanCount
        {
            get => _scanCount;
            set
            {
                // The setter raises ScanCount, ScanSuffix and ScanCountFomatted, so
                // UpdateScanCount refreshes all count texts in one step.
                _scanCount = value;
                RaisePropertyChanged("ScanCount");
                RaisePropertyChanged(() => ScanSuffix);
                RaisePropertyChanged(() => ScanCountFomatted);
            }
        }

        public string ShipmentCountText
        {
            get
            {
                // Picks the single-shipment key for any non-empty list and the zero key otherwise.
                return HasScannedWaybill
                    ? TranslationService.Format("Collections_SingleShipmentScanned")
                    : TranslationService.Format("Collections_ZeroShipmentScanned");
            }
        }

        public string ScanSuffix
        {
            get
            {
                // Only counts above one get the plural, so 0 and 1 give " shipment scanned" and 2
                // gives " shipments scanned".
                return string.Format(" shipment{0} scanned", _scanCount > 1 ? "s" : "");
            }
        }

        public string ScanCountFomatted
        {
            get
            {
                // Only a count of exactly 1 uses the single key; 0 and larger counts use the
                // multiple key formatted with the count, for example 3.
                return _scanCount == 1
                    ? TranslationService.Format("Collections_SingleShipmentScanned")
                    : TranslationService.Format("Collections_MultipleShipmentsScanned",
                        _scanCount);
            }
        }
    }
}
