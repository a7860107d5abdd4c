/*
 * Backs the screen where a courier adds waybills to a collection task. Prepare loads the task
 * through ITaskDataProvider, wraps its collection entries in CollectionViewModel rows, and keeps a
 * JSON snapshot of the task's scanned collections so backPressed can restore them. Each scan goes
 * through HandleWaybill, which validates the number, inserts a new row or counts another piece on
 * an existing one, writes the rows' models back into the task and, for CIR pickups, may fetch and
 * print a label over a printer socket. Rows call back into RemoveCollection and EditCollection,
 * and changes refresh ScanCount and the texts built from it. Accept writes the rows back and
 * closes only when its checks pass.
 */
using System;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.Validator;
using MvvmCross.Navigation;
using Quadetro.Phone.ServiceLayers.WebService;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using MvvmCross;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    /// <summary>
    /// MvvmCross view model built through constructor injection; it gets its navigation parameters
    /// through Prepare.
    /// </summary>
    public class CollectionAddWaybillViewModel : ViewModelBase
    {
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IValidator _validator;
        private readonly IAnalytics _analytics;
        private readonly IBeepService _beepService;
        private readonly IUserSession _userSession;
        private readonly IMvxNavigationService _navigationService;
        private readonly IAsyncWebService _asyncWebService;
     
        private readonly IPhoneServices _phoneServices;

        public string Group { get; private set; }
        public string Type { get; private set; }
        public string Comment { get; private set; }

        /// <summary>
        /// JSON of the task's ScannedCollections, taken when the task is loaded; backPressed
        /// deserialises it back into the task, undoing the write-backs that HandleWaybill makes
        /// after each new scan.
        /// </summary>
        public string OriginalCollectionDTO { get; private set; }

        /// <summary>
        /// UpdateScanCount sets both counters, and ScanCountFomatted reads them to build the count
        /// text.
        /// </summary>
        private int _scanCount;
        private int _unconfirmedCount;
        /// <summary>
        /// Holds the label bytes fetched in HandleWaybill's print path before they go to PrintFile.
        /// </summary>
        public byte[] _file;
        /// <summary>
        /// HandleWaybill resets this to 0 before raising OnAcceptPrint, so a value left from an
        /// earlier print does not count.
        /// </summary>
        public int BluetoothEnabled { get; set; }

        public event EventHandler OnAcceptPrint ;
        /// <summary>
        /// Raised with the row just added or rescanned so the view can focus it.
        /// </summary>
        public event Action<CollectionViewModel> FocusCollectionViewModel;

        /// <summary>
        /// Copied into each row's CashExpected when the row is created. Init1 clears it only when
        /// ExpectedCharges is exactly 0; with no collection details the comparison is null == 0,
        /// which is false, so cash stays expected.
        /// </summary>
        private bool _cashExpected = true;

      
        public CollectionAddWaybillViewModel(IMessageBoxService messageBoxService,
            ITaskDataProvider taskDataProvider,
            IValidator validator,
            IAnalytics analytics,
            IBeepService beepService,
            IUserSession userSession,
            IMvxNavigationService navigationService,
            IAsyncWebService asyncWebService, 
           IPhoneServices phoneServices)
        {
            _messageBoxService = messageBoxService;
            _taskDataProvider = taskDataProvider;
            _validator = validator;
            _analytics = analytics;
            _beepService = beepService;
            _userSession = userSession;
            _navigationService = navigationService;
            _asyncWebService = asyncWebService;
            _phoneServices = phoneServices;
        }

        /// <summary>
        /// The parameter must be a CollectionAddWaybillDetails, or the cast throws
        /// InvalidCastException.
        /// </summary>
        public override void Prepare(object parameters)
        {
            Init1((CollectionAddWaybillDetails) parameters);
        }

        /// <summary>
        /// Order matters here: Group, Type and Comment must be set and _cashExpected decided before
        /// OnTaskItemLoaded builds the rows, because each row copies CashExpected at creation.
        /// </summary>
        public void Init1(CollectionAddWaybillDetails parameters)
        {
            Group = parameters.Group;
            Type = parameters.Type;
            Comment = parameters.Comment;
            CourierTask = _taskDataProvider.GetTask(parameters.Task);
            if (CourierTask?.CollectionDetails?.ExpectedCharges == 0)
            {
                _cashExpected = false;
            }
            OnTaskItemLoaded();
        }

        public CourierTask CourierTask { get; set; }
        public ObservableCollection<CollectionViewModel> ScannedCollections { get; set; }

        /// <summary>
        /// Each read builds a new MvxCommand bound to RemoveCollection.
        /// </summary>
        public ICommand RemoveCollectionCommand
        {
            get { return new MvxCommand<CollectionViewModel>(RemoveCollection); }
        }

        /// <summary>
        /// The getter projects the rows back to their models. The setter appends rows for the given
        /// models to the existing list, so ScannedCollections must already be built by
        /// OnTaskItemLoaded; a null value leaves the list untouched.
        /// </summary>
        public List<CourierTaskCollection> PersistantScannedCollections
        {
            get { return ScannedCollections.Select(s => s.Model).ToList(); }
            set
            {
                if (value == null) return;

                foreach (var model in value)
                {
                    ScannedCollections.Add(new CollectionViewModel(
                        model,
                        RemoveCollection,EditCollection,
                        _taskDataProvider,
                        _navigationService) {CashExpected = _cashExpected});
                }
                UpdateScanCount();
            }
        }

        public bool IsFreightCollection
        {
            get{return FreightCollection != null;}
        }

        /// <summary>
        /// Returns the first entry of CollectionDetails.Collections whose ProductGroup is "FRT", or
        /// null when there is none or when the details or collections are null; IsFreightCollection
        /// is just a null test on this.
        /// </summary>
        public CourierTaskCollection FreightCollection
        {
            get
            {
                if (CourierTask.CollectionDetails != null && CourierTask.CollectionDetails.Collections != null)
                {
                    return CourierTask.CollectionDetails.Collections.FirstOrDefault(c => c.ProductGroup == "FRT");
                }
                return null;
            }
        }

        /// <summary>
        /// Refresh hook for the view: it recounts, raises changes for the name "Update",
        /// HasScannedShipments and ScannedCollections, then asks each row that has a dummy waybill
        /// to refresh it.
        /// </summary>
        public void Update()
        {
            UpdateScanCount();
            this.RaisePropertyChanged("Update");
            RaisePropertyChanged(() => HasScannedShipments);
            RaisePropertyChanged(() => ScannedCollections); 

            if(ScannedCollections != null) { 
                var dummyCollections = ScannedCollections.Where(x => x.HasDummyWaybill).ToList();
                if (dummyCollections?.Count > 0)
                {
                    foreach (var dummyCollection in dummyCollections)
                    {
                        dummyCollection.RefreshDummyWaybill();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the rows from one of two sources: the task's Collections for a freight task,
        /// otherwise its ScannedCollections. Either way, rows whose WaybillNumber is empty or
        /// whitespace are dropped. The Where is deferred, so the rows are created when the
        /// ObservableCollection constructor enumerates it.
        /// </summary>
        private void OnTaskItemLoaded()
        {
            if (IsFreightCollection)
            {
                var data = CourierTask?.CollectionDetails?.Collections ?? new CourierTaskCollection[0];
                var collections = data
                    .Select(c=>new CollectionViewModel(c,
                        RemoveCollection,EditCollection,
                        _taskDataProvider,
                        _navigationService){CashExpected = _cashExpected}).Where(c => !string.IsNullOrWhiteSpace(c.WaybillNumber));

                if (collections != null)
                {
                    // Both branches snapshot ScannedCollections, not the Collections that feed the
                    // freight rows.
                    OriginalCollectionDTO = JsonSerializer.Serialize(CourierTask.CollectionDetails.ScannedCollections);
                }
                ScannedCollections = new ObservableCollection<CollectionViewModel>(collections);
            }
            else
            {
                var data = CourierTask?.CollectionDetails?.ScannedCollections ?? new CourierTaskCollection[0];
                var collections = data
                   .Select(c => new CollectionViewModel(c,
                       RemoveCollection, EditCollection,
                       _taskDataProvider,
                       _navigationService) { CashExpected = _cashExpected }).Where(c => !string.IsNullOrWhiteSpace(c.WaybillNumber));

                // Here the snapshot is skipped when the task or its details are null, which leaves
                // OriginalCollectionDTO null.
                if (collections != null && CourierTask?.CollectionDetails != null)
                {
                    OriginalCollectionDTO = JsonSerializer.Serialize(CourierTask.CollectionDetails.ScannedCollections);
                }

                ScannedCollections = new ObservableCollection<CollectionViewModel>(collections);
            }
            UpdateScanCount();
        }

        /// <summary>
        /// Restores ScannedCollections from the snapshot when one was taken, then closes; with a
        /// null or empty snapshot the task keeps whatever HandleWaybill wrote into it.
        /// </summary>
        public void backPressed()
        {
            if (!string.IsNullOrEmpty(OriginalCollectionDTO))
            {
                CourierTask.CollectionDetails.ScannedCollections = JsonSerializer.Deserialise<CourierTaskCollection[]>(OriginalCollectionDTO);
            }
            _navigationService.Close(this);
        }

        /// <summary>
        /// Handles one scanned or typed waybill number. IsBusy guards against re-entry, so a scan
        /// that arrives while an earlier one is still working is dropped, and the finally clears it
        /// on every path. Being async void, it cannot be awaited by its caller; exceptions inside
        /// the try are caught here.
        /// </summary>
        public async void HandleWaybill(string waybillNumber)
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                // Caps the list at 1000 rows; once 1000 rows are shown, even a rescan of an
                // existing number is rejected.
                if (ScannedCollections.Count >= 1000)
                {
                    _messageBoxService.ShowError("", TranslationService.Format("Messages_MaxLimitHAWBs"));
                    return;
                }

                // Matches the model's Hawb against the number exactly as scanned. A match that is
                // still not confirmed is removed and handled as a fresh scan, so it comes back as
                // a new row built from the current Group, Type and Comment.
                CollectionViewModel collection = ScannedCollections.FirstOrDefault(s => s.Model.Hawb == waybillNumber);
                if (collection != null && collection.Model?.notConfirmed == true)
                {
                    ScannedCollections.Remove(collection);
                    collection = null;
                }

                if (collection == null)
                {
                    var number = waybillNumber;

                    // ValidShipmentNum may rewrite number through ref; the rewritten value goes
                    // only into the error text, while the new model stores waybillNumber as given.
                    if (!_validator.ValidShipmentNum(_userSession.Entity, Group, ref number))
                    {
                        _messageBoxService.ShowError("", TranslationService.Format("Messages_WaybillInvalid", number));
                        return;
                    }

                    // Freight tasks reject new numbers, but existing rows can still be rescanned
                    // through the else branch below.
                    if (IsFreightCollection)
                    {
                        _messageBoxService.ShowError("", TranslationService.Format("Messages_CannotAddWaybillForFreightCollections"));
                        return;
                    }

                    // Every new entry starts at one piece and takes the product group, type and
                    // comment passed in on navigation.
                    var scannedModel = new CourierTaskCollection
                    {
                        Pieces = 1,
                        Hawb = waybillNumber,
                        ProductGroup = Group,
                        ProductType = Type,
                        Comments = Comment,
                        CirPickup = CourierTask.CollectionDetails.CirPickup
                    };

                    collection = new CollectionViewModel(scannedModel,RemoveCollection,EditCollection,_taskDataProvider, _navigationService);
                    collection.HasBeenScanned = true;
                    collection.CashExpected = _cashExpected;


                    // New rows go directly after the last unconfirmed row, or at the top when
                    // there is none. Example: rows [U1, U2, C] with U1 and U2 unconfirmed put the
                    // new row at index 2, between U2 and C.
                    var lastNotConfirmedCollection = ScannedCollections.LastOrDefault(p => p.Model.notConfirmed == true);
                    if (lastNotConfirmedCollection == null)
                    {
                        ScannedCollections.Insert(0, collection);
                    }
                    else
                    {
                        ScannedCollections.Insert(ScannedCollections.IndexOf(lastNotConfirmedCollection) + 1, collection);
                    }

                    // Writes every row's model back into the task at once, which is why
                    // backPressed needs the snapshot to undo it.
                    CourierTask.CollectionDetails.ScannedCollections = ScannedCollections.Select(c => c.Model).ToArray();
                    OnFocusCollectionViewModel(collection);

                    _beepService.PlayBeep(BeepTypes.Success);
                }
                else
                {
                    // The first scan of a row loaded from the task only marks it as scanned; each
                    // later scan calls IncrementPieces.
                    if (collection.HasBeenScanned)
                    {
                        collection.IncrementPieces();
                    }

                    collection.HasBeenScanned = true;
                    OnFocusCollectionViewModel(collection);

                    _beepService.PlayBeep(BeepTypes.Vibrate);
                }

                UpdateScanCount();
                _analytics.TrackFeature("scanned.collection");
                await RaisePropertyChanged(() => HasScannedShipments);

                // Runs for new and rescanned rows alike. Choosing No marks the model with
                // HasDummyWaybill and CustomerPrintedLabel instead of printing.
                if (CourierTask.CollectionDetails.CirPickup)
                {

                    if (await _messageBoxService.ShowQuestion(TranslationService.Format("Question"), TranslationService.Format("AlertPrintingLabel"), TranslationService.Format("Yes"), TranslationService.Format("No")) == MessageBoxButtons.Yes)
                    {
                        BluetoothEnabled = 0;

                        OnAcceptPrint?.Invoke(this, new EventArgs());
                            
                        // Busy-waits until the print handler (the screen's view) sets
                        // BluetoothEnabled from the device's Bluetooth: 1 (on) means printing may
                        // go ahead, and any other non-zero value skips printing.
                        while (BluetoothEnabled == 0)
                        {
                            await Task.Delay(100);
                        }


                        if (BluetoothEnabled == 1)
                        {
                            // With no paired printer an error is shown and the related-waybill
                            // screen opens for this number; a socket that fails to open leads to
                            // that screen without the error.
                            if (_phoneServices.IsPrinterPaired())
                            {
                                if (_phoneServices.OpenPrinterSocket())
                                {
                                    // Downloads the label while the socket is open and closes the
                                    // socket in finally even if the download throws, so printing
                                    // starts only after the socket is closed. IsBusy is raised
                                    // around PrintFile so the view can show progress; the model
                                    // flags are set only when nothing threw.
                                    async Task Function1()
                                    { 
                                        try
                                        {
                                            _file = await _asyncWebService.GetPrinterLabel(waybillNumber);
                                        }
                                        finally
                                        {
                                            _phoneServices.ClosePrinterSocket();
                                        }
                                        IsBusy = true;
                                        await RaisePropertyChanged(() => IsBusy);
                                        _phoneServices.PrintFile(_file);
                                        IsBusy = false;
                                        await RaisePropertyChanged(() => IsBusy);
                                        // Marks the entry that was just scanned.
                                        collection.Model.DummyWaybill.Add(TranslationService.Format("Printered_Label"));
                                        collection.Model.HasDummyWaybill = true;
                                        collection.Model.LabelPrinted = true;
                                    }

                                    // Runs the fetch and print on the main thread through the
                                    // MvvmCross dispatcher resolved from the IoC container.
                                    await MvvmCross.Mvx.IoCProvider.Resolve<MvvmCross.Base.IMvxMainThreadAsyncDispatcher>().ExecuteOnMainThreadAsync(() => Function1());
                                }
                                else
                                {
                                    await _navigationService.Navigate<CollectionScanRelatedWaybillViewModel>(new CollectionScanRelatedWaybillDetails(CourierTask, waybillNumber));
                                }
                            }
                            else
                            {
                                await _messageBoxService.ShowErrorAsync(TranslationService.Format("Printer_Error"), TranslationService.Format("PrinterPairing_Message"));
                                await _navigationService.Navigate<CollectionScanRelatedWaybillViewModel>(new CollectionScanRelatedWaybillDetails(CourierTask, waybillNumber));
                            }
                        }
                    }
                    else
                    {
                        collection.Model.HasDummyWaybill = true;
                        collection.Model.CustomerPrintedLabel = true;
                    }

                }

                collection = null;
            }
            catch { }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Invokes the focus event only when a handler is attached.
        /// </summary>
        private void OnFocusCollectionViewModel(CollectionViewModel collectionViewModel)
        {
            if (FocusCollectionViewModel != null)
                FocusCollectionViewModel(collectionViewModel);
        }

        /// <summary>
        /// Counts unconfirmed rows and sets ScanCount, whose setter raises changes for ScanCount,
        /// ScanSuffix and ScanCountFomatted. A null list throws on Count, and the empty catch
        /// leaves both counts as they were.
        /// </summary>
        private void UpdateScanCount()
        {
            try
            {
                if (ScannedCollections?.Count > 0)
                {
                    var unConfirmed = ScannedCollections.Where(p => p.Model.notConfirmed == true);
                    _unconfirmedCount = unConfirmed.Count();
                }

                ScanCount = ScannedCollections.Count;
            }
            catch
            {

            }
            

        }

        /// <summary>
        /// Called by a row's remove action and by RemoveCollectionCommand. It removes the row from
        /// the screen list only; the task's ScannedCollections is rebuilt from the rows on the next
        /// new scan or on Accept.
        /// </summary>
        private void RemoveCollection(CollectionViewModel collection)
        {
            this.ScannedCollections.Remove(collection);
            UpdateScanCount();
            RaisePropertyChanged(() => HasScannedShipments);
        }
        /// <summary>
        /// Called back by a row. When its dummy-waybill list holds an entry equal to "printed",
        /// ignoring case, the label is printed again if the printer is paired and its socket opens;
        /// a paired printer whose socket fails to open ends the call. An unpaired printer shows an
        /// error and then opens the related-waybill screen, which is also where rows without that
        /// entry go.
        /// </summary>
        private async void EditCollection(CollectionViewModel collection)
        { 
            // Gives the row an empty list first, so the lookup below and the navigation parameters
            // get a list rather than null.
            if (collection.DummyWaybill is null)
                collection.DummyWaybill = new List<string>();

            if (!string.IsNullOrEmpty(collection.DummyWaybill.FirstOrDefault(x => x.ToLower().Equals("printed"))))
            {
                if (_phoneServices.IsPrinterPaired())
                {
                    if (_phoneServices.OpenPrinterSocket())
                    {
                        byte[] data;
                        // A failed download returns without printing, after the finally has closed
                        // the socket.
                        try
                        {
                            data = await _asyncWebService.GetPrinterLabel(collection.WaybillNumber);
                        }
                        catch
                        {
                            return;
                        }
                        finally
                        {
                            _phoneServices.ClosePrinterSocket();
                        }
                        _phoneServices.PrintFile(data);

                        // Unlike HandleWaybill's print path, this one does not set LabelPrinted.
                        collection.Model.DummyWaybill.Add(TranslationService.Format("Printered_Label"));
                        collection.Model.HasDummyWaybill = true;
                    }
                }
                else
                {
                    await _messageBoxService.ShowErrorAsync(TranslationService.Format("Printer_Error"), TranslationService.Format("PrinterPairing_Message"));
                    await _navigationService.Navigate<CollectionScanRelatedWaybillViewModel>(new CollectionScanRelatedWaybillDetails(CourierTask, collection.WaybillNumber, collection.DummyWaybill));
                }
            }
            else
            {
                await _navigationService.Navigate<CollectionScanRelatedWaybillViewModel>(new CollectionScanRelatedWaybillDetails(CourierTask, collection.WaybillNumber, collection.DummyWaybill));
            }
           
        }
      
        public bool ConvertToGreyscale
        {
            get { return true; }
        }

        public ICommand AcceptCommand
        {
            get { return new MvxCommand(Accept); }
        }

        /// <summary>
        /// Closes only after two checks: no row may still be unconfirmed, and for a CIR pickup
        /// every row must have a dummy waybill. The second error lists the waybill numbers that
        /// lack one, joined with commas. Only then are the rows written back to the task.
        /// </summary>
        private void Accept()
        {
            //checking unconfirmed shipments
            //and preventing the close of screen.
            if (ScannedCollections?.Count > 0)
            {
                var unConfirmed = ScannedCollections.Where(p => p.Model != null && p.Model.notConfirmed == true);
                if(unConfirmed != null && unConfirmed.Count() > 0)
                {
                    // Example: two unconfirmed rows give the translated alert text, then " 2 ",
                    // then the translated Shipments text.
                    _messageBoxService.ShowError("", TranslationService.Format("Alert_UnconfirmedCollections") + " " + unConfirmed.Count().ToString() + " " + TranslationService.Format("Shipments"));
                    return;
                }
            }

            if (CourierTask.CollectionDetails.CirPickup && !ScannedCollections.All(x => x.HasDummyWaybill))
            {
                var awb = string.Join(", ", ScannedCollections.Where(p => p.HasDummyWaybill == false).Select(x => x.WaybillNumber).ToList());
                _messageBoxService.ShowError("", TranslationService.Format("DummyWaybill_ErrorSubmitted") + " AWB: " + awb);
                return;
            }

            if (CourierTask.CollectionDetails == null)
            {
                CourierTask.CollectionDetails = new CourierTaskCollectionDetails();
            }
            CourierTask.CollectionDetails.ScannedCollections = ScannedCollections.Select(c=>c.Model).ToArray();

            _navigationService.Close(this);
        }

        public ICommand CancelCommand
        {
            get { return new MvxCommand(Cancel); }
        }

        private void Cancel()
        {
            _navigationService.Close(this);
        }

        /// <summary>
        /// True when at least one row is shown; Update, RemoveCollection and HandleWaybill raise
        /// its change.
        /// </summary>
        public bool HasScannedShipments
        {
            get { return ScannedCollections.Count > 0; }
        }

        public int ScanCount
        {
            get { return _scanCount; }
            set
            {
                _scanCount = value;
                this.RaisePropertyChanged(() => ScanCount);
                RaisePropertyChanged(() => ScanSuffix);
                RaisePropertyChanged(() => ScanCountFomatted);
            }
        }

        /// <summary>
        /// Adds the plural "s" only for counts above 1: 1 gives " shipment scanned", 3 gives "
        /// shipments scanned".
        /// </summary>
        public string ScanSuffix
        {
            get { return string.Format(" shipment{0} scanned", _scanCount > 1 ? "s" : ""); }
        }

        /// <summary>
        /// With unconfirmed rows, the multiple-shipment text gets confirmed/total, so 5 rows with 2
        /// unconfirmed give "3/5"; a single row instead prefixes the single-shipment text with the
        /// unconfirmed count minus one. Without unconfirmed rows, a count of 1 picks the single
        /// text and any other count, 0 included, is passed to the multiple text.
        /// </summary>
        public string ScanCountFomatted
        {
            get
            {
                if (this._unconfirmedCount > 0)
                {
                    if (_scanCount == 1)
                        return (this._unconfirmedCount - 1).ToString() + "/" + TranslationService.Format("Collections_SingleShipmentScanned");
                    else
                        return TranslationService.Format("Collections_MultipleShipmentsScanned", (this._scanCount - this._unconfirmedCount).ToString() + "/" + this._scanCount.ToString());
                }
                if (_scanCount == 1)
                    return TranslationService.Format("Collections_SingleShipmentScanned");
                else
                    return TranslationService.Format("Collections_MultipleShipmentsScanned", _scanCount);
            }
        }
    }
}
