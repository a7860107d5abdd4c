/*
 * Lets a courier confirm a multi-task delivery by scanning waybills. OnTaskItemLoaded groups the
 * courier tasks by phone number into ValidateShipmentsModel entries. The same entries are held in
 * the private _phoneGroups list and the bound Groups collection. Each accepted scan marks its
 * group scanned and adds a RunsheetItemViewModel to ScannedItems. Once every group is marked,
 * Complete runs. Completion either closes the tasks at once or first asks for a customer rating,
 * by dialog or by a separate view depending on device type. It then closes the tasks and navigates
 * to the main panorama with a sync request.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class ValidateDeliveryViewModel :ValidateDeliveryViewModelBase, IRateCustomerDialogSupport
    {

        private readonly ITaskDataProvider _taskDataProvider;

        /// <summary>
        /// Distinct product group names from the settings' product types, handed to every
        /// RunsheetItemViewModel this class creates.
        /// </summary>
        private readonly List<string> _groups;
        private readonly Model.Runsheet _model;
        /// <summary>
        /// Holds the chosen update and the list of statuses; set by OnTaskItemLoaded or Init, and
        /// read by FinalComplete and the rating commands.
        /// </summary>
        public ValidateDeliveryParameters _tasksParameters;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ITranslationService _translationService;

        public ObservableCollection<RunsheetItemViewModel> ScannedItems { get; set; } = new ObservableCollection<RunsheetItemViewModel>();
        /// <summary>
        /// One entry per distinct phone among the courier tasks; null until OnTaskItemLoaded runs,
        /// so HasScannedItems, ShipmentCount and the scan methods rely on that call.
        /// </summary>
        private List<ValidateShipmentsModel> _phoneGroups;
        public ObservableCollection<ValidateShipmentsModel> Groups { get; } = new ObservableCollection<ValidateShipmentsModel>();
        private readonly IMvxNavigationService _navigationService;
        private readonly ILogger _logger = Logging.Get<CreateRunsheetViewModel>();

        public ValidateDeliveryViewModel(ITaskDataProvider taskDataProvider, ISettingsProvider settingsProvider, IAnalytics analytics,
            IDeviceInfo deviceInfo, IMessageBoxService messageBoxService, ITranslationService translationService, IMvxNavigationService navigationService)
            : base(settingsProvider, taskDataProvider, navigationService)
        {
            try
            {
                _taskDataProvider = taskDataProvider;
                _settingsProvider = settingsProvider;
                _messageBoxService = messageBoxService;
                _deviceInfo = deviceInfo;
                _translationService = translationService;
                _navigationService = navigationService;

                // ScannedItems starts with the shipments of the runsheet this call returns, each
                // wrapped with DeleteScannedItem as its delete callback.
                _model = _taskDataProvider.CreateUnsubmittedRunsheet();
                _groups = settingsProvider.GetQuadetroSettings().ProductTypes
                    .Select(t => t.ProductGroup).Distinct().ToList();

                foreach (var item in _model.Shipments)
                {
                    ScannedItems.Add(new RunsheetItemViewModel(item, translationService, DeleteScannedItem, _groups));
                }
            }
            catch
            {
            }
        }
        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();
            // The delivery parameters arrive as the second navigation parameter, serialized as
            // JSON.
            _tasksParameters = JsonSerializer.Deserialise<ValidateDeliveryParameters>(NavigationParameter.SecondParameter);
            _phoneGroups = new List<ValidateShipmentsModel>();
            
            foreach (var task in CourierTasks)

            {
               
                ValidateShipmentsModel tempGroup = null;

                // The else below covers only the next assignment, so the null check after it runs
                // for every task, whichever branch was taken.
                if (_phoneGroups.Count > 0)
                {
                    tempGroup = new ValidateShipmentsModel();
                    tempGroup = _phoneGroups.FirstOrDefault(s => s.Phone == task.Phone);
                }
                else

                    tempGroup = null;
                    
                   
                    // No group for this phone yet. For example, tasks with phones A, A, B give
                    // group A with count 2 and two waybills, and group B with count 1.
                    if (tempGroup == null)
                    {
                        tempGroup = new ValidateShipmentsModel
                        {
                            Phone = task.Phone,
                            ShipmentCount = 1,
                            Name = task.Contact,
                            
                        };
                        tempGroup.RelatedWaybills = new List<string>();

                        // Waybills are stored lowercased because scanned input is lowercased in
                        // WaybillAvailable before it is compared.
                        tempGroup.RelatedWaybills.Add(task.DeliveryDetails.Hawb.ToLower()); //Coverting To Lower as Scanned Waybill is ToLower
                        // The same object goes into both collections at the same time, so an index
                        // found in _phoneGroups addresses the matching entry in Groups.
                        _phoneGroups.Add(tempGroup); // List 
                        Groups.Add(tempGroup); // Observable Collection
                    }

                    else
                {
                    var i = _phoneGroups.IndexOf(tempGroup);

                    _phoneGroups[i].ShipmentCount++;
                    _phoneGroups[i].RelatedWaybills.Add(task.DeliveryDetails.Hawb.ToLower());
                    if (!Groups[i].RelatedWaybills.Any(x => x == task.DeliveryDetails.Hawb.ToLower()))
                    {
                        Groups[i].RelatedWaybills.Add(task.DeliveryDetails.Hawb.ToLower());
                    }

                }



            }

            // The count and groups are rebuilt only here, so the bound views are told to refresh
            // after the loop.
            RaisePropertyChanged(() => ShipmentCount);
            RaisePropertyChanged(() => Groups);
        }

        /// <summary>
        /// Alternative way to supply the parameters; a null string leaves any earlier value in
        /// place.
        /// </summary>
        public void Init(string serializedParams)
        {
            if (serializedParams != null)
            {
                _tasksParameters =
                    JsonSerializer.Deserialise<ValidateDeliveryParameters>(serializedParams);
            }
            RaisePropertyChanged(() => ShipmentCount);

        }


        public bool HasScannedItems
        {
            get
            {
                // True only when every group is scanned; an empty group list also gives true,
                // because Any finds nothing.
                if (_phoneGroups.Any(s => s.IsScanned == false)) return false;
                else
                    return true;
            }
        }


        public string ShipmentCount
        {
            get
            {
               // Counts phone groups, not tasks; the plural key is used only above one, so zero
               // groups gives "0" plus the singular text, with two spaces between.
               if (_phoneGroups.Count > 1)
                {
                    return _phoneGroups.Count.ToString()+"  "+_translationService.Format("Shipments");
                }
                return _phoneGroups.Count.ToString() + "  " + _translationService.Format("Shipment");
            }
            
        }



        /// <summary>
        /// Set for the length of one scan, so a scan that arrives while another is still being
        /// handled is dropped, not queued.
        /// </summary>
        public bool ScannerBusy;
        public void WaybillAvailable(string waybill)
        {
            if (!ScannerBusy)
            {
                ScannerBusy = true;
                
                try
                {
                    waybill = waybill.ToLower();
                    // This check also marks the matching group as scanned, before the item is
                    // added.
                    if (ValidateWaybillAvailable(waybill))
                    {

                        var runsheetItemViewModel =
                            ScannedItems.FirstOrDefault(
                                r => r.Waybill == waybill);
                        // A waybill scanned a second time reuses its item and only raises its
                        // piece count.
                        if (runsheetItemViewModel == null)
                        {
                            var runsheetItem = new Model.RunsheetItem { ShipmentNumber = waybill};

                            runsheetItemViewModel = new RunsheetItemViewModel(runsheetItem, _translationService, DeleteScannedItem, _groups);
                            AddScannedItem(runsheetItemViewModel);
                        }
                        runsheetItemViewModel.IncrementPieces();
                        
                        
                        HasComplete();
                    }
                    else
                    {
                        // The waybill belongs to none of the groups.
                        _messageBoxService.ShowError(_translationService.Format("Error"), _translationService.Format("RequiredScanMessage"), null);
                    }
                }
                catch { }
                // Reset after the catch, so a failure while handling a scan does not block later
                // scans.
                ScannerBusy = false;
            }
        }

        public bool ValidateWaybillAvailable(string waybill)
        {
            try
            {
                // The first group holding the waybill wins; the stored value is lowercased, but
                // the argument is compared as given, so callers pass it already lowercased.
                var i = _phoneGroups.FindIndex(s => s.RelatedWaybills.Any(y => y.ToLower() == waybill));
                if (i != -1)
                {
                    _phoneGroups[i].IsScanned = true;

                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any exception counts as an unknown waybill.
                return false;
            }

        }

        public void HasComplete()
        {
            RaisePropertyChanged(() => HasScannedItems);
        }

        /// <summary>
        /// Throws if the item's shipment number is in no group, because the index is -1. A group
        /// with no other scanned item is marked unscanned; only a group counting fewer than two
        /// shipments has its count lowered.
        /// </summary>
        public void DeleteScannedItem(RunsheetItemViewModel item)
        {
            var i = _phoneGroups.FindIndex(s => s.RelatedWaybills.Any(y => y == item.Model.ShipmentNumber));
            if (!ScannedItems.Any(s => s != item && _phoneGroups[i].RelatedWaybills.Contains(s.Model.ShipmentNumber)))
            {
                _phoneGroups[i].IsScanned = false;
            }
            if (_phoneGroups[i].ShipmentCount < 2)
            {
                _phoneGroups[i].IsScanned = false;
                _phoneGroups[i].ShipmentCount--;
            }
            
            ScannedItems.Remove(item);
            // Renumbers the remaining items so their sequence stays 1..n with no gap.
            UpdateSequence();

            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
        }

        private void AddScannedItem(RunsheetItemViewModel item)
        {
            ScannedItems.Add(item);
            UpdateSequence();
            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
            OnScrollToItem(item);
            // When this scan completes the last group, completion starts straight away, with no
            // user action.
            if (HasScannedItems)
                Complete();
            // Matches by substring of the group's comma-joined waybill text; a null item or
            // waybill makes Contains throw.
            var x = Groups.FirstOrDefault(x => x.RelatedWaybillAsString.Contains(item?.Waybill?.ToLower()));
            if (x != null)
            { x.IsScanned = true;
               
            }
            RaisePropertyChanged(() => Groups);

        }

        public event Action<RunsheetItemViewModel> ScrollToItem;
        private void OnScrollToItem(RunsheetItemViewModel item)
        {
            ScrollToItem?.Invoke(item);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// Bound to the complete button: enabled only when not busy and when all groups are
        /// scanned.
        /// </summary>
        public bool CanComplete => !IsBusy && HasScannedItems;

        public ICommand CompleteCommand
        {
            get
            {
                // A new command object is built on each read.
                return new MvxCommand(Complete);
            }
        }

        public void Complete()
        {
            // FinalCompleteDelivery is async void, so IsBusy is reset once it reaches its first
            // await, not when navigation ends.
            IsBusy = true;

            FinalComplete();
            IsBusy = false;
        }


        private void UpdateSequence()
        {
            // Sequence numbers are 1-based: the first item gets 1.
            for (int i = 0; i < ScannedItems.Count; i++)
            {
                ScannedItems[i].Sequence = i + 1;
            }
        }

        public void GoBack()
        {
            _navigationService.Close(this);
        }

        public void RemoveScannedItemsAtIndex(int row)
        {
            // Only the list and CanComplete are updated; group flags and sequence numbers are left
            // as they were.
            ScannedItems.RemoveAt(row);
            RaisePropertyChanged(() => CanComplete);
        }

        private bool _customerRatingDialogVisible;

        public void FinalComplete()
        {
            bool isSurveyExists = false;
            // A survey exists if any task has a session id other than -1; the first hit ends the
            // search.
            foreach (var task in CourierTasks)
            {
                int id = _taskDataProvider.GetTaskSurveySessionId(task.ExternalId);
                if (id != -1)
                {
                    isSurveyExists = true;
                    break;
                }
            }
            // Statuses[0] is read only when a survey exists, because || stops early; with no
            // survey, or a status other than the first listed, the tasks close with no survey
            // answers.
            if (!isSurveyExists || _tasksParameters.Parameters.Status.Id != _tasksParameters.Statuses[0].Id)
            {
                FinalCompleteDelivery(_tasksParameters.Parameters, null);
            }
            else
            {
                // Devices of type Bavigator skip the dialog and go directly to the rating view.
                if (_deviceInfo.DeviceType != DeviceType.Bavigator)
                {
                    ShowCustomerRatingDialog();
                }
                else
                {
                    ShowViewModelWithTasks<UpdateDeliveryRateCustomerViewModel>(JsonSerializer.Serialize(_tasksParameters.Parameters));
                }
            }
        }

        public async void FinalCompleteDelivery(UpdateDeliveryParameters parameters, SurveyAnswers surveyAnswers)
        {
            
            // A problem code overrides the status: every task gets its reason code and PI number
            // from it.
            if (parameters.ProblemCode != null)
            {
                foreach (var task in CourierTasks)

                {
                    task.ReasonCode = parameters.ProblemCode.Code;
                    task.PINumber = parameters.ProblemCode.Pi;
                    task.FailedDelivery = parameters.IsUndelivered;
                }
            


            }
            else
            {
                foreach (var task in CourierTasks)

                {
                   


                    task.PINumber = parameters.Status.Pi;

                    // Partial delivery: with Pieces 3, EnteredPieces 2 and PI SH005, the PI
                    // becomes SH154; with a single piece the PI is left unchanged.
                    if (task.EnteredPieces < task.Pieces && task.Pieces > 1 && task.PINumber == "SH005")

                        task.PINumber = "SH154";



                    // The entered count replaces the expected count after the PI check above,
                    // which needs both values.
                    task.Pieces = task.EnteredPieces;

                    task.FailedDelivery = parameters.IsUndelivered;
                }
                
                
            }
            int i = 0;

            try
            {
                if(surveyAnswers != null)
                                _taskDataProvider.StoreSurveyAnswers(surveyAnswers);
                // i is incremented before Close runs, so it counts the tasks already handed to
                // Close.
                while(i < CourierTasks.Count)
                    _taskDataProvider.Close(CourierTasks[i++]);
            }
            catch (Exception e)
            {
                // The marked tasks are those after the one whose Close threw; if storing survey
                // answers throws, i is 0 and every task is marked.
                while (i < CourierTasks.Count)
                {
                   
                        var task = CourierTasks[i++];
                        // Trailing asterisks are trimmed first, so a name marked twice still ends
                        // in exactly three.
                        task.Customer = task.Customer.TrimEnd('*') + "***";
                    
                }
                // After a failure the method returns here without navigating.
                return;
            }


            await _navigationService.Navigate<MainPanoramaViewModel, object>(new MainPanoramaParameter { Sync = true }, presentationBundle: null);

        }

        public SurveyAnswers GetPositiveSurveyAnswers()
        {
            // Builds a positive rating for every courier task, using the question and answer ids
            // from the settings, with no multi-option answers.
            return new SurveyAnswers
            {
                ExternalIds = CourierTasks.Select(t => t.ExternalId).ToArray(),
                RatingQuestion = new SurveyRatingQuestion
                {
                    Id = _settingsProvider.GetQuadetroSettings().RateCustomerQuestionId,
                    SelectedValue = _settingsProvider.GetQuadetroSettings().PositiveRatingId,
                },
                MultiOptionsQuestion = new List<SurveyMultiOptionsQuestion>(),
            };
        }

        public bool CustomerRatingDialogVisible
        {
            get => _customerRatingDialogVisible;
            set
            {
                SetProperty(ref _customerRatingDialogVisible, value);
                // The visibility change is also passed on to the CanComplete binding.
                RaisePropertyChanged(() => CanComplete);
            }
        }

        public ICommand CompleteDeliveryPositiveRatingCommand => new MvxCommand(CompleteDeliveryPositiveRating);

        public ICommand CompleteDeliveryNegativeRatingCommand => new MvxCommand(CompleteDeliveryNegativeRating);

        public string CustomerRatingDialogMessage => _translationService.Format("Deliveries_CustomerExperience");

        private void ShowCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = true;
        }
        

        public void HideCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = false;
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// The negative path does not close the tasks here; it opens the rating view with the
        /// serialized update parameters.
        /// </summary>
        private void CompleteDeliveryNegativeRating()
        {
            ShowViewModelWithTasks<UpdateDeliveryRateCustomerViewModel>(JsonSerializer.Serialize(_tasksParameters.Parameters));
        }

        private void CompleteDeliveryPositiveRating()
        {
            HideCustomerRatingDialog();
            // The dialog is hidden before the tasks are closed with the positive answers.
            FinalCompleteDelivery(_tasksParameters.Parameters, GetPositiveSurveyAnswers());
        }
    }

    public class ValidateDeliveryParameters
    {
        public UpdateDeliveryParameters Parameters { get; set; }
        /// <summary>
        /// FinalComplete compares the chosen status against the first entry of this list.
        /// </summary>
        public List<DeliveryUpdate> Statuses { get; set; }
    }




}
