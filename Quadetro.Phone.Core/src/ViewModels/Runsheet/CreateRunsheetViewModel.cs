/*
 * Builds a runsheet from scanned waybills. The constructor gets an unsubmitted runsheet from the
 * task data provider and shows its shipments as rows. Prepare then applies the navigation
 * parameters, including a serialized runsheet whose shipments are split by time slot between the
 * visible rows and the model. Each new waybill goes through a shipment profiling web call, which
 * adds the row, asks the user about it or refuses it; a repeat scan adds a piece to the existing
 * row. Complete stamps the time slot on the rows, saves the runsheet and navigates either to
 * submission or back to the timeline.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using Quadetro.Phone.ServiceLayers.UserSession;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
namespace Quadetro.Phone.Core.ViewModels.Runsheet
{
    public class CreateRunsheetViewModel : ViewModelBase
    {
        /// <summary>
        /// Raised after a row is added, so the view can bring the new row into view.
        /// </summary>
        public event Action<RunsheetItemViewModel> ScrollToItem;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ILogger _logger = Logging.Get<CreateRunsheetViewModel>();
        /// <summary>
        /// These are the distinct product groups from settings, and one list is shared by every row
        /// as its group choices. For example, product types with groups A, A and B give [A, B].
        /// </summary>
        private readonly List<string> _groups;
        private readonly List<PrintServer> _printers;
        public ObservableCollection<RunsheetItemViewModel> ScannedItems { get; } = new ObservableCollection<RunsheetItemViewModel>();
        private int _type;
        private readonly Model.Runsheet _model;
        private readonly IBeepService _beepService;
        private readonly IAsyncWebService _asyncWebService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;
        /// <summary>
        /// Set while a scan is being handled. A scan that arrives while an earlier one is still
        /// awaiting profiling is ignored.
        /// </summary>
        public bool ScannerBusy = false;
        /// <summary>
        /// Stays 0 unless the parameters give a nonzero slot. Complete treats 0 as having no time
        /// slot.
        /// </summary>
        private int _timeSlotId;
        private Model.Runsheet _runsheet;
        /// <summary>
        /// The row limit for new waybills, taken from the parameters. With 0, only repeat scans of
        /// existing rows get through.
        /// </summary>
        private int maxNoShipment;
        public string Title => _translationService.Format("Runsheet_TitleCreateRunsheet");


        public CreateRunsheetViewModel(
            IAsyncWebService asyncWebService,
            ITaskDataProvider taskDataProvider,
            INotificationService notificationService,
            ISettingsProvider settingsProvider,
            IUserSession userSession,
            IBeepService beepService,
            IMessageBoxService messageBoxService,
            ITranslationService translationService,
            IMvxNavigationService navigationService)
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
            // The rows wrap the model's own item objects, so edits made on a row change the
            // runsheet directly.
            _model = _taskDataProvider.CreateUnsubmittedRunsheet();
            foreach (var item in _model.Shipments)
            {
                ScannedItems.Add(new RunsheetItemViewModel(item, _translationService, DeleteScannedItem, _groups));
            }
        }

        public override void Prepare(object parameter)
        {
            // The cast throws InvalidCastException if the parameter is not a CreateRunsheetParams.
            Init1((CreateRunsheetParams)parameter);
        }
        public void Init1(CreateRunsheetParams parameters)
        {
            _model.TypeId = parameters.Type;
            maxNoShipment = parameters.TimeSlotMaxNoShipments;
            // A zero slot id leaves the current value in place.
            if (parameters.TimeSlotId != 0)
                _timeSlotId = parameters.TimeSlotId;
            if (!string.IsNullOrEmpty(parameters.Waybill))
            {
                // A waybill passed in by navigation starts with one piece, but it becomes a row
                // only if profiling accepts it.
                var scannedItem = new RunsheetItemViewModel(new Model.RunsheetItem() { ShipmentNumber = parameters.Waybill }, _translationService, DeleteScannedItem, _groups);

                scannedItem.IncrementPieces();
                // Not awaited, so Prepare continues once the profiling call is pending. Rows from
                // the serialized runsheet below can therefore appear before this one.
                AddScannedItemAsync(scannedItem);
            }

            if (parameters.SerializedRunsheet != null)
            {
                // Shipments in the current slot become editable rows, and the rest go straight
                // into the model so they are saved but not shown. For example, with slot 3, a
                // shipment in slot 3 becomes a row and one in slot 5 goes into the model.
                _runsheet = JsonSerializer.Deserialise<Model.Runsheet>(parameters.SerializedRunsheet);
                foreach (var item in _runsheet.Shipments)
                {
                    if (item.TimeSlotId == _timeSlotId)
                        ScannedItems.Add(new RunsheetItemViewModel(item, _translationService, DeleteScannedItem, _groups));
                    else
                        _model.Shipments.Add(item);
                }
            }

        }

        public bool HasScannedItems => ScannedItems.Count > 0;

        /// <summary>
        /// Called when the user has scanned a waybill.
        /// </summary>
        public async Task WaybillAvailableAsync(string waybill)
        {
            if (!ScannerBusy)
            {
                ScannerBusy = true;
                try
                {
                    var existingshipmentrunsheet = ScannedItems.Where(z => z.Waybill == waybill).FirstOrDefault();
                    // The limit is checked before the new row is added, so at most maxNoShipment
                    // rows fit. A repeat of an existing waybill is always let through, because it
                    // only adds a piece.
                    if (ScannedItems.Count < maxNoShipment || existingshipmentrunsheet != null)
                    {


                        // Blank input ends the scan here. The busy flag is cleared first, because
                        // this return skips the reset at the end of the method.
                        if (string.IsNullOrWhiteSpace(waybill) || waybill == "")
                        {
                            ScannerBusy = false;
                            return;
                        }

                        // Rows are matched by an exact, case-sensitive waybill comparison.
                        RunsheetItemViewModel item = ScannedItems.FirstOrDefault(r => r.Waybill == waybill);

                        if (item == null)
                        {
                            _beepService.PlayBeep(BeepTypes.ScannerSuccess);
                            // The bar-code hasn't been added yet so create a new scanned item and add it to the document.
                            item = new RunsheetItemViewModel(new Model.RunsheetItem() { ShipmentNumber = waybill }, _translationService, DeleteScannedItem, _groups);

                            // Awaited so that the piece increment below runs after profiling. The
                            // increment applies to this item object whether or not profiling added
                            // it as a row.
                            await AddScannedItemAsync(item);
                        }
                        else
                        {
                            // The item has already been scanned.
                            _beepService.PlayBeep(BeepTypes.ScannerDuplicate);
                        }

                        // A new row goes from 0 to 1 piece, and a repeat scan of a row with 2
                        // pieces makes it 3.
                        item.IncrementPieces();

                    }
                    else
                    {
                        // Reached when the row count has reached the limit and the waybill is new,
                        // for example a new waybill with 10 rows and a limit of 10.
                        _messageBoxService.ShowError("Warning", "Maximum number of shipments is exceeded! Please choose another timeslot.");
                    }
                }
                catch
                { }


                // Cleared after every outcome, including swallowed exceptions, so the next scan is
                // accepted.
                ScannerBusy = false;
            }


        }

        public List<TimelineViewModel> TimeSlots { get; set; }
        /// <summary>
        /// Passed to every row as its delete action. It removes the item from both the model and
        /// the rows, then renumbers so the sequences stay 1 to n.
        /// </summary>
        public void DeleteScannedItem(RunsheetItemViewModel item)
        {
            _model.Shipments.Remove(item.Model);
            ScannedItems.Remove(item);

            UpdateSequence();

            RaisePropertyChanged(() => HasScannedItems);
            RaisePropertyChanged(() => CanComplete);
        }

        /// <summary>
        /// Profiles the waybill for the configured company and acts on the response. A CAC shipment
        /// shows an alert and is dropped. A validated shipment with no instruction or return value
        /// is added. An instruction or return value asks a Yes/No question when its force flag is
        /// false, or shows a message and drops the row when the flag is true. A response that does
        /// not validate is added without any prompt. On failure the error is reported and no row is
        /// added.
        /// </summary>
        private async Task AddScannedItemAsync(RunsheetItemViewModel item)
        {
            try
            {
                ShipmentProfilingRequest request = new ShipmentProfilingRequest();
                // The company id sent is the entity id from settings, as text.
                request.CompanyId = _settingsProvider.GetQuadetroSettings().EntityInformation.EntityId.ToString();
                request.AWB = item.Waybill;
                ShipmentProfilingResponse response = await _asyncWebService.ValidateShipmentProfiling(request);
                // The CAC check comes first, so it overrides every other field of the response.
                if (response.CACShipment == true)
                {
                    _messageBoxService.ShowError(_translationService.Format("Alert"), response.CACShipmentValue);
                }
                else if (response.Validate == true)
                {

                    // When both values are present, the delivery instruction branches are tried
                    // before the return branches.
                    if (string.IsNullOrEmpty(response.DeliveryInstructionValue) && string.IsNullOrEmpty(response.ReturnValue))
                    {
                        ScannedItems.Add(item);

                        // Renumbering after each add gives the new row the last sequence number.
                        UpdateSequence();

                        RaisePropertyChanged(() => HasScannedItems);
                        RaisePropertyChanged(() => CanComplete);

                        OnScrollToItem(item);
                    }
                    else if (response.ForceValidateNewInstruction == false && !string.IsNullOrEmpty(response.DeliveryInstructionValue))
                    {
                        var result = await _messageBoxService.ShowQuestionWithCustomTitle(item.Waybill + " - " + response.DeliveryInstructionValue, _translationService.Format("ProceedShipmentMessage"), _translationService.Format("Yes"), _translationService.Format("No"));

                        // Any answer other than Ok leaves the waybill out.
                        if (result == MessageBoxButtons.Ok)
                        {
                            ScannedItems.Add(item);

                            UpdateSequence();

                            RaisePropertyChanged(() => HasScannedItems);
                            RaisePropertyChanged(() => CanComplete);

                            OnScrollToItem(item);
                        }

                    }
                    else if (response.ForceValidateNewInstruction == true && !string.IsNullOrEmpty(response.DeliveryInstructionValue))
                    {
                        _messageBoxService.ShowMessage(_translationService.Format("ProceedShipmentErrorTitle"), item.Waybill + "-" + response.DeliveryInstructionValue);
                    }


                    else if (response.ForceValidateReturn == false && !string.IsNullOrEmpty(response.ReturnValue))
                    {
                        var result = await _messageBoxService.ShowQuestionWithCustomTitle(item.Waybill + " - " + response.ReturnValue, _translationService.Format("ProceedShipmentMessage"), _translationService.Format("Yes"), _translationService.Format("No"));

                        if (result == MessageBoxButtons.Ok)
                        {
                            ScannedItems.Add(item);

                            UpdateSequence();

                            RaisePropertyChanged(() => HasScannedItems);
                            RaisePropertyChanged(() => CanComplete);

                            OnScrollToItem(item);
                        }
                    }
                    else if (response.ForceValidateReturn == true && !string.IsNullOrEmpty(response.ReturnValue))
                    {
                        _messageBoxService.ShowMessage(_translationService.Format("ProceedShipmentErrorTitle"), item.Waybill + "-" + response.ReturnValue);
                    }

                }
                else
                {
                    ScannedItems.Add(item);

                    UpdateSequence();

                    RaisePropertyChanged(() => HasScannedItems);
                    RaisePropertyChanged(() => CanComplete);

                    OnScrollToItem(item);
                }
            }

            catch (Exception ex)
            {
                // Profiling failures are logged and shown through the base handler, and the scan
                // flow then carries on.
                await HandleCommonException(_logger, ex, _translationService.Format("ErrorProfiling"));
            }
        }

        private void OnScrollToItem(RunsheetItemViewModel item)
        {
            ScrollToItem?.Invoke(item);
        }

        protected override void OnIsBusyChanged()
        {
            base.OnIsBusyChanged();
            // CanComplete depends on IsBusy, so it is re-announced whenever busy state changes.
            RaisePropertyChanged(() => this.CanComplete);
        }

        public bool CanComplete => !IsBusy && HasScannedItems;

        public List<PrintServer> Printers => _printers;

        public PrintServer SelectedPrinter { get; set; }


        /// <summary>
        /// A new command is created on each read.
        /// </summary>
        public ICommand CompleteCommand => new MvxCommand(Complete);

        /// <summary>
        /// Declared async void, so callers cannot await it. Failed checks throw into the catch
        /// block, which reports them with a translated message, and the finally block clears IsBusy
        /// on every path.
        /// </summary>
        public async void Complete()
        {
            try
            {
                if (!HasScannedItems)
                    throw new Exception(_translationService.Format("Runsheet_CannotCompleteWithoutItems"));

                foreach (RunsheetItemViewModel item in ScannedItems)
                {
                    // A row whose typed piece text was not a number ends up with 0 pieces, which
                    // blocks completion here.
                    if (item.Pieces == 0)
                    {
                        throw new Exception(_translationService.Format("Runsheet_EnterMoreThan0Piece", item.Waybill));
                    }
                }
                // Set only after the checks pass, so a validation error never shows the busy
                // state.
                IsBusy = true;
                foreach (var item in ScannedItems)
                {
                    // Every row takes the current slot, or 0 when none was given.
                    item.Model.TimeSlotId = _timeSlotId;
                }

                // With no printer selected, PrintServer is null.
                _model.PrintServer = SelectedPrinter?.Id.ToString();

                var models = ScannedItems.Select(s => s.Model).Where(m => !_model.Shipments.Contains(m)).ToList();

                // The runsheet is saved here with the scanned rows appended after the carried
                // shipments; rows already in it (loaded in the constructor, or added by an
                // earlier Complete) are not appended again.
                _model.Shipments.AddRange(models);
                _taskDataProvider.AddRunsheet(_model);


                foreach (var item in ScannedItems)
                {
                    // FindIndex returns the first shipment with this number. That can be a carried
                    // shipment from another slot listed earlier, and it then gets the current
                    // slot.
                    var dup = _model.Shipments.FindIndex(s => s.ShipmentNumber == item.Model.ShipmentNumber);

                    if (dup != -1)
                    {
                        _model.Shipments[dup].TimeSlotId = _timeSlotId;
                    }
                    else
                    {
                        _model.Shipments.Add(item.Model);
                    }
                }

                // With no time slot, the model's shipments are replaced by the rows alone,
                // dropping the carried shipments. The model is saved again and submission opens.
                // With a slot, the whole model, including the other slots, is serialized for the
                // timeline.
                if (_timeSlotId == 0)
                {
                    _model.Shipments = ScannedItems.Select(s => s.Model).ToList();
                    _taskDataProvider.AddRunsheet(_model);
                    await _navigationService.Navigate<SubmitRunsheetViewModel>();
                }
                else
                    await _navigationService.Navigate<RunsheetTimelineViewModel, object>(new RunsheetTimelineParams() { SerializedRunsheet = JsonSerializer.Serialize(_model) });

            }
            catch (Exception ex)
            {
                HandleException(_logger, ex, _translationService.Format("Runsheet_ErrorSubmitting"));
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void UpdateSequence()
        {
            // Numbers are 1-based in row order, so three rows get 1, 2 and 3.
            for (int i = 0; i < ScannedItems.Count; i++)
                ScannedItems[i].Sequence = i + 1;
        }

        public void GoBack()
        {
            _navigationService.Close(this);
        }

        public void RemoveScannedItemsAtIndex(int row)
        {
            // Only the visible row is removed, and only CanComplete is re-announced.
            ScannedItems.RemoveAt(row);
            RaisePropertyChanged(() => CanComplete);
        }
    }

    /// <summary>
    /// Navigation input. Type becomes the model's TypeId, TimeSlotId 0 means no slot, Waybill is an
    /// optional first scan, and SerializedRunsheet is a JSON runsheet passed back from the
    /// timeline.
    /// </summary>
    public class CreateRunsheetParams
    {
        public int Type { get; set; }
        public string Waybill { get; set; }
        public int TimeSlotId { get; set; }
        public string SerializedRunsheet { get; set; }

        public int TimeSlotMaxNoShipments { get; set; }
    }

    /// <summary>
    /// Wraps one runsheet item. Its setters write straight into that item and keep the typed piece
    /// text in step with the numeric piece count.
    /// </summary>
    public class RunsheetItemViewModel : MvxViewModel
    {
        private readonly Action<RunsheetItemViewModel> _deleteAction;
        private readonly Model.RunsheetItem _model;
        private readonly List<string> _groups;
        private readonly ITranslationService _translationService;
        private string _error;
        private string _enteredPieces;

        public Model.RunsheetItem Model => _model;

        public RunsheetItemViewModel(Model.RunsheetItem model, ITranslationService translationService, Action<RunsheetItemViewModel> deleteAction, List<string> groups)
        {
            _translationService = translationService;
            _deleteAction = deleteAction;
            _model = model;
            _groups = groups;
            // The text field starts from the count, so an item with 2 pieces shows "2".
            _enteredPieces = _model.Pieces.ToString();
        }

        public List<string> Groups => _groups;

        public string SelectedGroup
        {
            get => _model.Productgroup;
            set => _model.Productgroup = value;
        }

        public string Waybill => _model.ShipmentNumber;

        public string Origin
        {
            get => _model.Origin;
            set => _model.Origin = value;
        }

        public int Pieces
        {
            get => _model.Pieces;
            set
            {
                _model.Pieces = value;
                RaisePropertyChanged("Pieces");
                // Only raises the notice. The stored typed text is not rewritten, so what the user
                // typed stays as typed.
                RaisePropertyChanged(() =>EnteredPieces);
            }
        }

        public string PiecesText => _translationService.Format("Runsheet_Pieces", Pieces);

        /// <summary>
        /// Gets or sets what is typed in the piece field
        /// </summary>
        public string EnteredPieces
        {
            get => _enteredPieces;
            set
            {
                _enteredPieces = value;
                RaisePropertyChanged("EnteredPieces");

                // Text that is not an integer, such as "abc" or "", sets Pieces to 0 while the
                // field keeps showing the typed text. "5" sets 5.
                int editedPieces = 0;
                int.TryParse(value, out editedPieces);

                this.Pieces = editedPieces;
            }
        }

        public ICommand DeleteCommand => new MvxCommand(Delete);
        
        public string  Error
        {
            get { return _error; }
            set
            {
                _error = value;
                RaisePropertyChanged("Error");
            }  
        }

        public int Sequence
        {
            get
            {
                return Model.Sequence;
            }

            set
            {
                Model.Sequence = value;

                RaisePropertyChanged("Sequence");
            }
        }

        public string SequenceText => _translationService.Format("Runsheet_ShipmentSequence", Sequence);

        public bool HasError { get; set; }

        private void Delete()
        {
            _deleteAction.Invoke(this);
        }

        public void IncrementPieces()
        {
            _model.Pieces++;
            // The typed text is rewritten here, unlike in the Pieces setter, so the field shows
            // the new count. The computed texts are re-announced because they are not raised
            // elsewhere on increment.
            _enteredPieces = _model.Pieces.ToString();
            RaisePropertyChanged(() => Pieces);
            RaisePropertyChanged(() => PiecesText);
            RaisePropertyChanged(() => SequenceText);
            RaisePropertyChanged(() => EnteredPieces);
        }

        /// <summary>
        /// Throws a translated message naming the waybill. The origin is checked before the group.
        /// </summary>
        public void Validate()
        {
            if (string.IsNullOrWhiteSpace(Origin))
            {
                throw new Exception(_translationService.Format("Runsheet_RequiresAnOrigin", Waybill));
            }

            if (string.IsNullOrWhiteSpace(SelectedGroup))
            {
                throw new Exception(_translationService.Format("Runsheet_RequiresAnGroup", Waybill));
            }

            if (string.IsNullOrWhiteSpace(SelectedGroup))
            {
                throw new Exception(_translationService.Format("Runsheet_RequiresAnGroup", Waybill));
            }
        }
    }
}
