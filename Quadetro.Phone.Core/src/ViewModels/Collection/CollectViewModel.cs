/*
 * Runs a courier collection screen for one loaded courier task. Once the task is loaded, it seeds
 * scanned shipments from the expected collections and preselects the product group and type. It
 * then lets the user add waybills and capture a signature, photos and KYC values. It reads and
 * writes the task's collection details and user-entered comment, group and type directly, so the
 * task carries the screen's state between pages. Confirm checks the scanned charges against the
 * expected amount, and Collected then either asks for a customer rating or calls Collect with
 * parameters built from the current input.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Collection
{
    public class CollectViewModel : CollectViewModelBase, IRateCustomerDialogSupport
    {
        /// <summary>
        /// One row of the KYC form. Title holds the detail's field name, Id its identifier as text,
        /// and Value what the user types. Only Title and Value raise change notifications.
        /// </summary>
        public class KYCUI : MvxViewModel
        {
            private string value;
            private string title;
            private string id;

            public string Id
            {
                get { return id; }
                set
                {
                    // Id is stored without notification, so bindings will not see a later change;
                    // ShowKYCView sets it once when it creates the row.
                    id = value;
                }
            }

            public string Title
            {
                get { return title; }
                set
                {
                    SetProperty(ref title, value);
                }
            }

            public string Value
            {
                get { return this.value; }
                set
                {
                    // A change to Value raises PropertyChanged with the name "Value", which
                    // KycList_PropertyChanged listens for to recompute CanConfirm.
                    SetProperty(ref this.value, value);
                }
            }
        }

        /// <summary>
        /// This product group marks a freight collection. It is left out of the selectable Groups,
        /// and when an expected collection carries it, OnTaskItemLoaded locks the group and type to
        /// that collection.
        /// </summary>
        private const string FreightProductGroup = "FRT";
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly IMvxNavigationService _navigationService;
        private readonly IMessageBoxService _messageBoxService;
        private readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;
        private readonly ITranslationService _translationService;
        private readonly ILocationTracker _locationTracker;
        private readonly IAnalytics _analytics;
        private bool _typesEnabled;
        private List<string> _types;
        private string _signatureStrokes;
        /// <summary>
        /// Groups listed here are filtered out of Groups in the constructor.
        /// </summary>
        private readonly string[] _unallowedGroups = { FreightProductGroup };

        private bool _selectedTypeEnabled = true;
        private bool _customerRatingDialogVisible;
        /// <summary>
        /// Starts as an empty array, so before Update runs HasPhotographs is false and
        /// CanAddPhotographs is true.
        /// </summary>
        private string[] _photographs = new string[] { };
        private List<KYCUI> kycList;
        private bool showkycRequired;
        /// <summary>
        /// Written only by the CanConfirm setter through SetProperty, which raises a notification
        /// when the stored value changes; the CanConfirm getter computes its result afresh and does
        /// not read this field.
        /// </summary>
        private bool canConfirm;

        /// <summary>
        /// Get the number of scanned shipments
        /// </summary>
        private int _scanCount
        {
            get
            {
                // Returns 0 when the task, its details or the scanned list is missing, and
                // otherwise the number of scanned entries. For example, three scanned shipments
                // give 3.
                if ((this.CourierTask?.CollectionDetails?.ScannedCollections?.Count() ?? 0) > 0)
                    return this.CourierTask.CollectionDetails.ScannedCollections.Count();
                else
                    return 0;
            }
        }
        /// <summary>
        /// Get the number of unconfirmed scanned shipments
        /// </summary>
        private int _unconfirmedCount
        {
            get
            {
                if ((this.CourierTask?.CollectionDetails?.ScannedCollections?.Count() ?? 0) > 0)
                {
                    // Counts the scanned entries still flagged notConfirmed, which
                    // OnTaskItemLoaded sets on the entries it seeds. With four scanned entries of
                    // which one is flagged, the result is 1.
                    var unconfirmedLocalCount = this.CourierTask.CollectionDetails.ScannedCollections.Where(p => p.notConfirmed);
                    if (unconfirmedLocalCount != null && unconfirmedLocalCount.Count() > 0)
                        return unconfirmedLocalCount.Count();
                }
                return 0;
            }
        }

        private bool capturePhotoRequired;
        /// <summary>
        /// Copied from the task's collection details by SetupCapturePhotoRequired. When it is true,
        /// CanConfirm also needs at least one photograph.
        /// </summary>
        public bool CapturePhotoRequired
        {
            get
            {
                return this.capturePhotoRequired;
            }
            set
            {
                this.SetProperty(ref this.capturePhotoRequired, value);
            }
        }



        public bool ShowkycRequired
        {
            get { return showkycRequired; }
            set
            {
                SetProperty(ref showkycRequired, value);
            }
        }

        /// <summary>
        /// Does nothing unless the collection details say KYC is required. Otherwise it turns on
        /// KYC gating, builds one row per KYC detail and subscribes to each row's changes so that
        /// typing a value updates CanConfirm. If the details list is null, KycList becomes null and
        /// the loop runs over an empty sequence. In that case CanConfirm stays false.
        /// </summary>
        public void ShowKYCView() {

            if (this.CourierTask?.CollectionDetails?.kycRequired == true)
            {
                this.ShowkycRequired = true;
                // Assigning through the KycList setter raises a notification for every property,
                // so bindings that depend on ShowkycRequired and CanConfirm refresh along with the
                // list.
                this.KycList = this.CourierTask?.CollectionDetails?.kycDetails?.ToList().Select(r => new KYCUI() { Title = r.FieldName, Id = r.Id.ToString() })?.ToList();
                foreach (KYCUI k in this.KycList ?? Enumerable.Empty<KYCUI>())
                {
                    k.PropertyChanged += KycList_PropertyChanged;
                }
            }
        }

        /// <summary>
        /// Only changes to a row's Value matter. Assigning CanConfirm its own computed value pushes
        /// the new result through the setter, so the view's confirm state updates.
        /// </summary>
        private void KycList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            if (e.PropertyName == "Value")
                this.CanConfirm = CanConfirm;
        }

        /// <summary>
        /// When the task or its details are missing, this leaves the previous value in place.
        /// </summary>
        public void SetupCapturePhotoRequired()
        {
            if (this.CourierTask?.CollectionDetails != null)
                this.CapturePhotoRequired = this.CourierTask.CollectionDetails.capturePhotoRequired;
        }
        public List<KYCUI> KycList
        {
            get 
            { 
                return kycList; 
            }
            set 
            { 
                SetProperty(ref kycList, value); 
                // RaiseAllPropertiesChanged refreshes every binding on this view model, not only
                // KycList.
                this.RaiseAllPropertiesChanged();
            }
        }

        /// <summary>
        /// Stores the services and builds Groups from the product types in settings. It keeps each
        /// distinct product group except the freight one; for example, types in groups A, A, FRT
        /// and B give [A, B]. KycList starts empty rather than null.
        /// </summary>
        public CollectViewModel(ITaskDataProvider taskDataProvider, IMessageBoxService messageBoxService, ISettingsProvider settingsProvider, IDeviceInfo deviceInfo,
            ILocationTracker locationTracker, IAnalytics analytics, ITranslationService translationService, IMvxNavigationService navigationService)
            : base(settingsProvider, taskDataProvider, navigationService)
        {
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _deviceInfo = deviceInfo;
            _translationService = translationService;
            this._settingsProvider = settingsProvider;
            _locationTracker = locationTracker;
            _analytics = analytics;
            _navigationService = navigationService;
            Groups = _settingsProvider.GetQuadetroSettings().ProductTypes.Where(t => !_unallowedGroups.Contains(t.ProductGroup)).Select(t => t.ProductGroup).Distinct().ToList(); // do not allow selection of freight collection
            this.KycList = new List<KYCUI>();
        }

        public override void Prepare()
        {
            base.Prepare();
        }

        /// <summary>
        /// Called to refresh state after the capture screens. It takes the signature strokes stored
        /// on the task and reloads photo paths from the data provider, turning null into an empty
        /// array. It then reassigns CanConfirm so the confirm button reflects the new signature and
        /// photos.
        /// </summary>
        public void Update()
        {
            SignatureStrokes = CourierTask?.SignatureStrokesSerialized;
            Photographs = _taskDataProvider.GetPhotosPaths(CourierTask) ?? new string[]{};
            RaisePropertyChanged(() => HasPhotographs);
            this.CanConfirm = CanConfirm;
        }

        /// <summary>
        /// Uses NewCollectionCharges when it is positive, and otherwise the sum of Charges over the
        /// expected collections. For example, a charge of 0 with collections charged 10.5 and 4.5
        /// gives 15, formatted by GetRoundedNumberAsString. A missing task or missing details, or
        /// any exception, gives "0".
        /// </summary>
        public string ExpectedCashAmount
        {
            get
            {
                try
                {
                    if (CourierTask == null || CourierTask.CollectionDetails == null)
                    {
                        return (0).ToString();
                    }

                    if (CourierTask.CollectionDetails.NewCollectionCharges > 0)
                        return CourierTask.CollectionDetails.NewCollectionCharges.GetRoundedNumberAsString();
                    else
                        return
                        (CourierTask.CollectionDetails.Collections ?? new CourierTaskCollection[] { })
                            .Sum(c => c.Charges)
                            .GetRoundedNumberAsString(); //currencyformatting
                }
                catch
                {
                    return (0).ToString();
                }
            }
        }

        /// <summary>
        /// Sums Charges over the scanned entries that have a non-blank waybill number; Confirm
        /// compares this total with the expected amount. It dereferences CourierTask, so a task
        /// must already be loaded.
        /// </summary>
        public decimal CashAmount
        {
            get
            {
                if (CourierTask.CollectionDetails == null || CourierTask.CollectionDetails.ScannedCollections == null) return 0.00m;
                return
                    CourierTask.CollectionDetails.ScannedCollections.Where(s => !String.IsNullOrWhiteSpace(s.Hawb))
                        .Sum(s => s.Charges); //converted currency is not need
            }
        }

        /// <summary>
        /// Confirm appends this to the insufficient-cash message. It is empty when there are no
        /// collection details.
        /// </summary>
        public string Currency
        {
            get
            {
                if (CourierTask.CollectionDetails == null)
                {
                    return String.Empty;
                }
                return CourierTask.CollectionDetails.Currency;
            }
        }

        /// <summary>
        /// The comment lives on the task rather than in this view model. It is passed on to the
        /// add-waybill screen and into the collect parameters.
        /// </summary>
        public string Comment
        {
            get { return CourierTask.UserEnteredComment; }
            set
            {
                CourierTask.UserEnteredComment = value;
                RaisePropertyChanged("Comment");
            }
        }

        public List<string> Groups { get; set; }

        /// <summary>
        /// Stores the group on the task and rebuilds Types from the product types in settings that
        /// belong to it. For example, types T1, T1 and T2 in that group give [T1, T2]. It then
        /// clears SelectedType, which also writes null to the task, so callers must set the group
        /// before the type. The type list is enabled only for a non-null group on a non-freight
        /// collection.
        /// </summary>
        public string SelectedGroup
        {
            get { return CourierTask.UserEnteredGroup; }
            set
            {
                CourierTask.UserEnteredGroup = value;
                Types =
                    _settingsProvider.GetQuadetroSettings()
                        .ProductTypes.Where(g => g.ProductGroup == SelectedGroup)
                        .Select(t => t.Type)
                        .Distinct()
                        .ToList();
                SelectedType = null;
                TypesEnabled = SelectedGroup != null && !IsFreightCollection;
                RaisePropertyChanged("SelectedGroup");
                RaisePropertyChanged(() => CanConfirm);
            }
        }


        /// <summary>
        /// True when any expected collection belongs to the freight product group.
        /// </summary>
        public bool IsFreightCollection
        {
            get { return FreightCollection != null; }
        }

        public CourierTaskCollection FreightCollection {
            // Returns the first expected collection in the freight group, or null when the task,
            // its details or its expected collections are missing.
            get {
                if (CourierTask != null && CourierTask.CollectionDetails != null)
                {
                    if (CourierTask?.CollectionDetails.Collections != null)
                        return CourierTask.CollectionDetails.Collections.FirstOrDefault(c => c.ProductGroup == FreightProductGroup);
                }
                return (CourierTaskCollection)null;
            }
        }

        /// <summary>
        /// Whether the new SelectedType can be changed
        /// </summary>
        public bool SelectedTypeEnabled
        {
            get { return _selectedTypeEnabled; }
            set
            {
                // Starts true, and OnTaskItemLoaded sets it to false for freight collections.
                _selectedTypeEnabled = value;
                RaisePropertyChanged("SelectedTypeEnabled");
            }
        }


        public List<string> Types
        {
            get { return _types; }
            set
            {
                _types = value;
                RaisePropertyChanged(() => Types);
            }
        }

        public bool TypesEnabled
        {
            // The SelectedGroup setter and OnTaskItemLoaded set this; freight collections keep it
            // false.
            get { return _typesEnabled; }
            set
            {
                _typesEnabled = value;
                RaisePropertyChanged(()=> TypesEnabled);
            }
        }

        public string SelectedType
        {
            // Stored on the task as UserEnteredType. It is a null type that AddWaybillNumbers
            // passes on as an empty string.
            get { return CourierTask.UserEnteredType; }
            set
            {
                CourierTask.UserEnteredType = value;
                RaisePropertyChanged("SelectedType");
                RaisePropertyChanged(() => CanConfirm);
            }
        }

        /// <summary>
        /// A plain auto-property, so Confirm and NotCollected raise its change notification by hand
        /// after setting it. It controls the collected / not-collected prompt.
        /// </summary>
        public bool ConfirmVisible { get; set; }

        public bool CanAddPhotographs
        {
            // Allows at most five photos, and a null array counts as room to add. Four photos give
            // true and five give false.
            get { return Photographs == null || Photographs.Length < 5; }
        }

        public string[] Photographs
        {
            get
            {
                return _photographs;
            }
            set
            {
                SetProperty(ref _photographs, value);
            }
        }

        public bool HasPhotographs
        {
            // False for a null or empty array. Update raises its notification after reloading the
            // photos.
            get { return Photographs != null && Photographs.Length > 0; }
        }

        public string SelectedPhotograph
        {
            // Always reads back as null. Setting it opens the photo viewer for the given path and
            // then notifies bindings, which read null again.
            get { return null; }
            set
            {
                _navigationService.Navigate<PhotoViewModel>(CourierTasksParameter.From(new[] { CourierTask }, value));
                RaisePropertyChanged(() => SelectedPhotograph);
            }
        }

        public ICommand SelectedPhotographCommand
        {
            get
            {
                // A new command is created on each read. It opens the photo viewer with the task
                // and the selected path.
                return new MvxCommand<string>(async (s) =>
                {
                    await _navigationService.Navigate<PhotoViewModel>(CourierTasksParameter.From(new[] { CourierTask }, s));
                });
            }
        }

        public async void DisplayCapturePhoto()
        {
            // Opens photo capture with an empty path. New photos appear here once Update reloads
            // the paths from the data provider.
            await _navigationService.Navigate<PhotoCaptureViewModel>(CourierTasksParameter.From(new[] { CourierTask }, ""));
        }

        /// <summary>
        /// Runs after the base class loads the task. For a non-freight task whose scanned list is
        /// still null, it seeds that list from the expected collections that have waybill numbers
        /// and flags each seeded entry notConfirmed. HasAddedWaybill stays false until those flags
        /// are cleared or the entries are removed. It then refreshes the dependent bindings and
        /// preselects group and type, in that order because setting the group clears the type.
        /// </summary>
        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();
            if (!IsFreightCollection)
            {
                // Seeding only when the list is null keeps an existing scanned list.
                // OnBackKeyPress resets it to null, so the next load seeds it again.
                if (this.CourierTask.CollectionDetails?.Collections != null && this.CourierTask.CollectionDetails.ScannedCollections == null)
                {
                    var validItemsFromCollector = (this.CourierTask.CollectionDetails.Collections.Select(CloneCourierTaskCollection)).Where(s => !String.IsNullOrWhiteSpace(s.Hawb)).ToArray();
                    if (validItemsFromCollector != null && validItemsFromCollector.Length > 0)
                    {
                        // The stored entries are fresh clones, so setting notConfirmed on them
                        // leaves the expected Collections entries unchanged.
                        var tempScanned = (this.CourierTask.CollectionDetails.Collections.Select(CloneCourierTaskCollection)).Where(s => !String.IsNullOrWhiteSpace(s.Hawb)).ToArray();
                        this.CourierTask.CollectionDetails.ScannedCollections = tempScanned;
                        foreach (var s in this.CourierTask.CollectionDetails.ScannedCollections)
                        {
                            s.notConfirmed = true;
                        }
                    }
                }
            }

            RaisePropertyChanged(() => CanConfirm);
            RaisePropertyChanged(() => HasAddedWaybill);
            RaisePropertyChanged(() => AddedWaybillCount);
            RaisePropertyChanged(() => AddedWaybills);

            RaisePropertyChanged(() => Comment);
            RaisePropertyChanged(() => ScanCountFomatted);

            // A freight collection fixes both group and type to the freight entry and disables
            // both pickers. Otherwise the first expected collection, if any, supplies the defaults
            // and the pickers stay as the SelectedGroup setter left them.
            if (IsFreightCollection)
            {
                SelectedGroup = FreightCollection.ProductGroup;
                SelectedType = FreightCollection.ProductType;
                SelectedTypeEnabled = false;
                TypesEnabled = false;
            }
            else
            {
                var collection = this.CourierTask.CollectionDetails?.Collections?.FirstOrDefault();
                if (collection != null)
                {
                    SelectedGroup = collection.ProductGroup;
                    SelectedType = collection.ProductType;
                }
            }
        }

        /// <summary>
        /// Copies the listed shipment fields into a new object. ConsigneeName and notConfirmed are
        /// not copied; AddedWaybills looks up the consignee name by waybill number instead.
        /// </summary>
        private CourierTaskCollection CloneCourierTaskCollection(CourierTaskCollection courierTask)
        {
            return new CourierTaskCollection()
            {
                Pieces = courierTask.Pieces,
                Hawb = courierTask.Hawb,
                ProductGroup = courierTask.ProductGroup,
                ProductType = courierTask.ProductType,
                Comments = courierTask.Comments,
                Charges = courierTask.Charges,
                NoOfShipments = courierTask.NoOfShipments,
                Dimensions = courierTask.Dimensions,
                HasBeenScanned = courierTask.HasBeenScanned,
                Weight = courierTask.Weight,
                CirPickup = courierTask.CirPickup,
                LabelPrinted = courierTask.LabelPrinted
            };
        }

        /// <summary>
        /// Every condition must hold: at least one waybill with no unconfirmed scanned entry, the
        /// rating dialog hidden, and a non-empty signature. When KYC is shown, every KYC value must
        /// be non-blank, and when photos are required, at least one photo must exist. For example,
        /// two confirmed waybills and a signature, with KYC shown and one value left blank, give
        /// false.
        /// </summary>
        public bool CanConfirm
        {
            get
            {
                bool conditionKycEnfored;
                if (this.ShowkycRequired)
                {
                    // A null KycList makes the whole expression null, which is not equal to false,
                    // so confirmation stays blocked. IsNullOrWhiteSpace alone already covers empty
                    // strings.
                    conditionKycEnfored = this.KycList?.Select(r => r.Value)?.Where(r => string.IsNullOrEmpty(r) || string.IsNullOrWhiteSpace(r))?.Any() == false;                    
                }
                else
                {
                    conditionKycEnfored = true;
                }

                bool conditionCatpturePhotograh;

                if (this.CapturePhotoRequired)
                {
                    conditionCatpturePhotograh = this.Photographs?.Any() == true;
                }
                else
                {
                    conditionCatpturePhotograh = true;
                }


                return HasAddedWaybill && !this.CustomerRatingDialogVisible
                    && !String.IsNullOrEmpty(this.SignatureStrokes) && conditionKycEnfored && conditionCatpturePhotograh;
            }
            set
            {
                SetProperty(ref this.canConfirm, value);
            }
        }

        /// <summary>
        /// Needs at least one waybill and no scanned entry still flagged notConfirmed. For example,
        /// three scanned entries with one flagged give false. For freight, the count comes from the
        /// expected collections while the flag check still reads the scanned list.
        /// </summary>
        public bool HasAddedWaybill
        {
            get
            {
                // there must always be at least one waybill for capture
                var any = AddedWaybillCount > 0;

                if (any)
                {
                    return CourierTask?.CollectionDetails?.ScannedCollections?.FirstOrDefault(p => p.notConfirmed) == null;
                }

                return any;
            }
        }

        public int AddedWaybillCount
        {
            get
            {
                // Freight collections count the expected collections; a full capture counts the
                // scanned entries. A missing list counts as 0.
                if (IsFreightCollection)
                {
                    return CourierTask?.CollectionDetails?.Collections?.Length ?? 0;
                }
                else
                {
                    return CourierTask?.CollectionDetails?.ScannedCollections?.Length ?? 0;
                }
            }
        }

        /// <summary>
        /// Builds a new list of row view models on every read. Freight rows come from the expected
        /// collections and have no remove callback; full-capture rows come from the scanned list
        /// and call RemoveCollection.
        /// </summary>
        public List<CollectionViewModel> AddedWaybills
        {
            get
            {
                var collections = new List<CollectionViewModel>();
                if (IsFreightCollection )
                {
                    // when coming from the details page
                    foreach (var courierTask in CourierTask.CollectionDetails?.Collections)
                    {
                        collections.Add(new CollectionViewModel(courierTask, _taskDataProvider, _navigationService));
                    }
                }
                else
                {
                    // when doing a full capture
                    var tempCourierTask = CourierTask.CollectionDetails?.ScannedCollections ?? Enumerable.Empty<CourierTaskCollection>();
                    foreach (var courierTask in tempCourierTask)
                    {
                        collections.Add(new CollectionViewModel(courierTask, RemoveCollection, null, _taskDataProvider, _navigationService));
                    }
                }

                // shipments scanned and added from multi-collect correspond to shipments added in advanced capture
                // these should now have a consignee name, find it and show it here

                foreach (var courierTask in collections)
                {
                    var collection = CourierTask.CollectionDetails?.Collections?.FirstOrDefault(x => x.Hawb == courierTask.WaybillNumber);
                    if (collection != null)
                    {
                        courierTask.ConsigneeName = collection.ConsigneeName;
                    }
                }

                return collections;
            }
        }

        /// <summary>
        /// Rebuilds the scanned array without the row's model, matched by reference; for example,
        /// [A, B, C] with B removed becomes [A, C]. It then refreshes the list, CanConfirm and the
        /// scan count text.
        /// </summary>
        private void RemoveCollection(CollectionViewModel obj)
        {
            var details = CourierTask.CollectionDetails;
            details.ScannedCollections = CourierTask?.CollectionDetails?.ScannedCollections.Select(item => item).Where(item => item != obj.Model).ToArray();

            RaisePropertyChanged(() => AddedWaybills);
            RaisePropertyChanged(() => CanConfirm);
            RaisePropertyChanged(() => ScanCountFomatted);
        }

        public ICommand AddWaybillNumbersCommand
        {
            get
            {
                return new MvxCommand(AddWaybillNumbers);
            }
        }

        public ICommand DisplayCaptureSignatureCommand
        {
            get
            {
                return new MvxCommand(DisplayCaptureSignatureAsync);
            }
        }

        public string SignatureStrokes
        {
            get { return _signatureStrokes; }
            set
            {
                _signatureStrokes = value;
                RaisePropertyChanged("SignatureStrokes");
            }
        }


        /// <summary>
        /// Without a selected group it shows a prompt and stays on this screen. Otherwise it opens
        /// the add-waybill screen with the task, the group, the type (or an empty string) and the
        /// comment. Exceptions from navigation are caught and nothing is shown.
        /// </summary>
        private async void AddWaybillNumbers()
        {
            try
            {
                if (SelectedGroup == null)
                {
                    _messageBoxService.ShowMessage("", _translationService.Format("Collections_SelectGroup"));
                    return;
                }
                await _navigationService.Navigate<CollectionAddWaybillViewModel>(new NavigationParameters.CollectionAddWaybillDetails(CourierTask, SelectedGroup, SelectedType ?? String.Empty, Comment));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens signature capture only when at least one shipment has been scanned, and otherwise
        /// shows the required-scan error. The same error is shown for any exception, including one
        /// thrown when the collection details are null.
        /// </summary>
        public async void DisplayCaptureSignatureAsync()
        {
            try
            {
                if (CourierTask.CollectionDetails.ScannedCollections?.Count() > 0)
                {
                    await _navigationService.Navigate<CollectionSignatureCaptureViewModel>(CourierTaskParameter.From(CourierTask, "", true, 0));
                }
                else
                {
                    _messageBoxService.ShowError(_translationService.Format("Error"), _translationService.Format("RequiredScanShipments"), null);
                }
            }
            catch (Exception)
            {
                _messageBoxService.ShowError(_translationService.Format("Error"), _translationService.Format("RequiredScanShipments"), null);
            }
        }

        /// <summary>
        /// Copies the KYC answers onto the task details when KYC is required. It then works out the
        /// expected amount the same way as ExpectedCashAmount, but as a raw decimal. An amount of 0
        /// goes straight to Collected without the prompt. If the scanned charges fall short, an
        /// error shows the amount followed by the currency; for example, 20 expected and 15 scanned
        /// reports 20. Otherwise the collected / not-collected prompt is shown.
        /// </summary>
        public async void Confirm()
        {
            if (CourierTask.CollectionDetails.kycRequired == true)
            {
                CourierTask.CollectionDetails.KYCDetails = KycList?.Select(r => new TaskKycDetail() { PropertyName = r.Title, PropertyValue = r.Value })?.ToArray();
            }

            decimal collectionAmount;
            if (CourierTask.CollectionDetails.NewCollectionCharges > 0)
                collectionAmount = CourierTask.CollectionDetails.NewCollectionCharges;
            else
                collectionAmount = (CourierTask.CollectionDetails.Collections ?? new CourierTaskCollection[] { })
                        .Sum(c => c.Charges);            
            
            if (collectionAmount == 0)
            {
                Collected();
                return;
            }

            if (CashAmount < collectionAmount)
            {
                _messageBoxService.ShowError(_translationService.Format("Collections_InsufficientCashTitle"),
                    _translationService.Format("Collections_InsufficientCashMessage", collectionAmount.ToString()+Currency),null);
            }
            else
            {
                ConfirmVisible = true;
                RaisePropertyChanged(() => ConfirmVisible);
                RaisePropertyChanged(()=> ConfirmVisible);

            }
        }

        /// <summary>
        /// Each expected collection with a product group must be matched by a different scanned
        /// entry of the same group. For example, expected groups A, A and B against scanned A and B
        /// fail on the second A, which is returned through missedCollection with false. If either
        /// list is null, the result is true.
        /// </summary>
        private bool ExpectedCollectionsMade(ref CourierTaskCollection missedCollection)
        {
            if (CourierTask.CollectionDetails.Collections == null)
            {
                return true;
            }

            if (CourierTask.CollectionDetails.ScannedCollections == null)
            {
                return true;
            }

            var checkedScannedCollections = new List<CourierTaskCollection>();
            foreach (var expected in CourierTask.CollectionDetails.Collections)
            {
                if (String.IsNullOrEmpty(expected.ProductGroup)) continue; // a product Group is not compulsory
                var scanned =
                    CourierTask.CollectionDetails.ScannedCollections.FirstOrDefault(
                        candidate => 
                            candidate.ProductGroup == expected.ProductGroup && !checkedScannedCollections.Contains(candidate));
                if (scanned == null)
                {
                    missedCollection = expected;
                    return false;
                }
                checkedScannedCollections.Add(scanned);
            }

            return true;
        }

        public ICommand NotCollectedCommand
        {
            get
            {
                return new MvxCommand(NotCollected);
            }
        }

        /// <summary>
        /// Hides the prompt without changing the task.
        /// </summary>
        public void NotCollected()
        {
            ConfirmVisible = false;
            RaisePropertyChanged(() => ConfirmVisible);
        }

        public ICommand CollectedCommand
        {
            get
            {
                return new MvxCommand(Collected);
            }
        }

        /// <summary>
        /// A survey session id of -1 skips the rating and calls Collect with no survey answers. For
        /// any other id, desktop devices open the rate-customer screen with the collect parameters
        /// serialized as JSON, and other devices show the inline rating dialog.
        /// </summary>
        public void Collected()
        {
            var surveySessionId = _taskDataProvider.GetTaskSurveySessionId(CourierTask.ExternalId);
            if (surveySessionId != -1)
            {
                if (_deviceInfo.DeviceType != DeviceType.Desktop)
                {
                    ShowCustomerRatingDialog();
                }
                else
                {
                    this.ShowViewModelWithTask<CollectRateCustomerViewModel>(NavigationParameters.JsonSerializer.Serialize(GetCollectParameters()));
                }
            }
            else
            {
                Collect(GetCollectParameters(), null);
            }
        }

        /// <summary>
        /// While the rating dialog is open, Back only closes it and cancels the navigation.
        /// Otherwise it clears the scanned list and the stored signature on the task, so the next
        /// load starts a fresh capture. Exceptions are caught and ignored.
        /// </summary>
        public void OnBackKeyPress(CancelEventArgs e)
        {
            try
            {
                if (CustomerRatingDialogVisible)
                {
                    e.Cancel = true;
                    HideCustomerRatingDialog();
                }
                else
                {                    
                    if (CourierTask != null && CourierTask.CollectionDetails != null)
                    {
                        CourierTask.CollectionDetails.ScannedCollections = null;
                    }
                  
                    if (CourierTask != null)
                    {
                        CourierTask.SignatureImageBase64 = null;                       
                        CourierTask.SignatureStrokesSerialized = null;
                    }
                }
            }
            catch (Exception)
            { 
            
            }
        }

        public bool CustomerRatingDialogVisible
        {
            get { return _customerRatingDialogVisible; }
            // A visible dialog blocks CanConfirm, so that property is re-raised on every change.
            set
            {
                SetProperty(ref _customerRatingDialogVisible, value);
                RaisePropertyChanged(() => CanConfirm);
            }
        }

        public ICommand CompleteDeliveryPositiveRatingCommand
        {
            get
            {
                return new MvxCommand(CompleteDeliveryPositiveRating);
            }
        }

        public ICommand CompleteDeliveryNegativeRatingCommand
        {
            get
            {
                return new MvxCommand(CompleteDeliveryNegativeRating);
            }
        }

        public string CustomerRatingDialogMessage
        {
            get
            {
                return _translationService.Format("Collections_CustomerRating");
            }
        }

        private void ShowCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = true;
        }

        public void HideCustomerRatingDialog()
        {
            CustomerRatingDialogVisible = false;
        }

        /// <summary>
        /// Opens the rate-customer screen with the serialized collect parameters, and leaves the
        /// dialog flag as it is.
        /// </summary>
        private void CompleteDeliveryNegativeRating()
        {
            this.ShowViewModelWithTask<CollectRateCustomerViewModel>(NavigationParameters.JsonSerializer.Serialize(GetCollectParameters()));
        }

        /// <summary>
        /// Hides the dialog first, then collects with the positive survey answers.
        /// </summary>
        private void CompleteDeliveryPositiveRating()
        {
            HideCustomerRatingDialog();
            Collect(GetCollectParameters(), GetPositiveSurveyAnswers());
        }

        /// <summary>
        /// Marks the task as collected, with the successful-pickup number from settings, the user's
        /// comment and the route flag from the navigation parameter. An empty KycList gives an
        /// empty array of KYC details, and a null one gives null.
        /// </summary>
        private CollectParameters GetCollectParameters()
        {
            var collectParameters = new CollectParameters()
            {
                Status = CourierTaskStatus.Collected,
                PINumber = this._settingsProvider.GetSuccessfulPickupPi(),
                Comments1 = Comment,
                FromMyRoute = NavigationParameter.FromMyRoute
            };
            collectParameters.KYCDetails = KycList?.Select(r => new TaskKycDetail() { PropertyName = r.Title, PropertyValue = r.Value })?.ToArray();

            return collectParameters;
        }

        public string ScanCountFomatted
        {
            get
            {
                // With unconfirmed entries, the multiple-shipment text shows confirmed over total;
                // for example, five scanned with two unconfirmed give "3/5". A single scanned
                // entry that is also unconfirmed gives "0/" in front of the single-shipment text.
                // With none unconfirmed, one entry uses the single text and any other count,
                // including 0, goes into the multiple text.
                if (this._unconfirmedCount > 0)
                {
                    if (_scanCount == 1)
                    {
                        return (_unconfirmedCount - 1) + "/" + ViewModelBase.TranslationService.Format("Collections_SingleShipmentScanned");
                    }
                    else
                    {
                        return ViewModelBase.TranslationService.Format("Collections_MultipleShipmentsScanned", (_scanCount - _unconfirmedCount) + "/" + _scanCount);
                    }
                }
                else
                {
                    if (_scanCount == 1)
                    {
                        return ViewModelBase.TranslationService.Format("Collections_SingleShipmentScanned");
                    }
                    else
                    {
                        return ViewModelBase.TranslationService.Format("Collections_MultipleShipmentsScanned", _scanCount);
                    }
                }
            }            
        }
    }
}
