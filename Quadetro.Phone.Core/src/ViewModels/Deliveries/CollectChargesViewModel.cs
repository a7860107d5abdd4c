/*
 * Runs the charge-collection screen for one or more courier tasks. When the task data loads, it
 * builds the offered payment methods from the payment types in the settings, totals the
 * collectable charges, and restores any payment and receipt choice already stored on the first
 * task that has charges. The selected payment method and receipt method drive a set of computed
 * visibility flags and CanAccept, and their setters raise change notifications so bindings re-read
 * those flags. Accepting writes the chosen payment, cheque, account or receipt data back onto
 * every task with charges, or passes the amount and waybills to a separate payment screen for the
 * terminal methods. A refresh path asks a web service for each waybill's terminal payment status
 * and marks the tasks paid on the first success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.ServiceLayers.Settings;
using MvvmCross.Commands;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Navigation;


namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// CourierTasks and the OnTaskItemLoaded hook come from TasksViewModelBase. Every payment
    /// method view model is created during that hook, not in the constructor, so each of them is
    /// null until the hook has run.
    /// </summary>
    public class CollectChargesViewModel : TasksViewModelBase
    {
        /// <summary>
        /// Receives the selected method's ToString() value whenever the QR-code PaymentViewModel
        /// instance is picked in SelectedPaymentMehod.
        /// </summary>
        public IPaymentService paymentService;
        private readonly IAsyncWebService _asyncWebService;
        public readonly ISettingsProvider _settingsProvider;
        private readonly IDeviceInfo _deviceInfo;

        private readonly IUserSession _userSession;
        private readonly ITaskDataProvider _taskDataProvider;
        public readonly IMessageBoxService _messageBoxService;
        /// <summary>
        /// Static, so all instances share one reference, and each newly constructed instance
        /// replaces the one that earlier instances use for error messages.
        /// </summary>
        private static ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;

        /// <summary>
        /// Static and shared across instances. OnTaskItemLoaded clears it, and OnNavigatedTo copies
        /// a code scanned on another screen into the selected card method.
        /// </summary>
        internal static string ScannedQrCode;
        /// <summary>
        /// Currency of the first collectable charge seen during loading. It starts empty so that
        /// the first charge claims it.
        /// </summary>
        string currency = string.Empty;

        /// <summary>
        /// PreparePaymentTypes creates one instance of each built-in method. Reference comparisons
        /// (==) against these instances decide every visibility flag and which branch AcceptAsync
        /// takes.
        /// </summary>
        public CashViewModel CashViewModel { get; private set; }
        public CheckViewModel CheckViewModel { get; private set; }
        public AlreadyPaidViewModel AlreadyPaidViewModel { get; private set; }
        /// <summary>
        /// The five PaymentViewModel properties share one type and are told apart only by
        /// reference. Each instance carries its own _parameters, filled from the matching settings
        /// entry in PreparePaymentTypes.
        /// </summary>
        public PaymentViewModel DGPaymentViewModel { get; private set; }
        public PaymentViewModel GeideaPaymentViewModel { get; private set; }
        public PaymentViewModel GeideaGoAirPaymentViewModel { get; private set; }

        public PaymentViewModel AlrajihiSoftPOSViewmodel { get; private set; }

        public OfflineCreditViewModel OfflinePaymentViewModel { get; private set; }
        public PaymentViewModel DBSPaymentViewModel { get; private set; }
        public QuadetroAccountViewModel QuadetroAccountViewModel { get; private set; }
        /// <summary>
        /// Added to the list only when exactly one courier task is loaded. Choosing it makes
        /// AcceptAsync return before any task is changed.
        /// </summary>
        public AreebaViewModel AreebaViewModel { get; private set; }

        private CreditCardViewModel _selectedCreditCardViewModel;
        /// <summary>
        /// Holds the most recently selected card method. It is set only when a CreditCardViewModel
        /// is chosen and keeps its old value when a different method is chosen later, so check
        /// ShowCreditCardPaymentDetails before relying on it.
        /// </summary>
        public CreditCardViewModel SelectedCreditCardViewModel
        {
            get { return _selectedCreditCardViewModel; }
            private set
            {
                _selectedCreditCardViewModel = value;
                RaisePropertyChanged(nameof(SelectedCreditCardViewModel));
            }
        }
        /// <summary>
        /// These values are written into DeliveryDetails.PaymentType. When a previous choice is
        /// restored during loading, they are compared with the stored type ignoring case.
        /// </summary>
        public const string PaymentMethodCash = "Cash";
        public const string PaymentMethodCheque = "Cheque";
        public const string PaymentMethodCard = "CARD";
        public const string PaymentMethodAlreadyPaid = "Already paid";
        /// <summary>
        /// Compared with DeliveryDetails.CollectionMode by exact, case-sensitive equality, unlike
        /// the payment type constants above.
        /// </summary>
        public const string CollectionModeQuadetroAccount = "ACC";
        private const string PaperReceipt = "Paper";
        private const string EReceipt = "e-Receipt";
        /// <summary>
        /// Placeholder entry at the top of the mobile receipt list. CanAccept treats it the same as
        /// having no receipt method.
        /// </summary>
        private const string SelectReceiptMethod = "- SELECT -";
        public const string PaymentMethodDBS = "DBS";
        /// <summary>
        /// Compared ignoring case with the trimmed CollectionType of the first task's only charge,
        /// to decide whether the account method is offered.
        /// </summary>
        private const string QuadetroAccountPermittedChargeType = "CC";

        /// <summary>
        /// Loading splits the charges on IsCollectable. Only collectable charges add to the total
        /// and take part in the currency check.
        /// </summary>
        private IEnumerable<CourierTaskCollectCharges> _collections;
        private IEnumerable<CourierTaskCollectCharges> _nonCollectables;
        private string _amount;
        private string _amountCurrency;
        private string[] _receiptMethods;
        private string _selectedReceiptMethod;
        private string _receiptValue;
        /// <summary>
        /// Ordered like the payment types in the settings, with one entry per card sub type.
        /// AlreadyPaidViewModel is appended after them, and the account method may be appended
        /// after that in OnTaskItemLoaded.
        /// </summary>
        private List<IPaymentMethodViewModel> _paymentMethods;
        private string _receiptPhoneValue;
        private string _receiptEmailValue;

        public IEnumerable<IPaymentMethodViewModel> PaymentMehods
        {
            get { return _paymentMethods; }
        }

        private IPaymentMethodViewModel _selectedPaymentMethod;

        /// <summary>
        /// Moves the DetailsChanged subscription from the old method to the new one, so only edits
        /// in the current method refresh the flags. The value must not be null, because it is
        /// subscribed to without a check. Every flag that depends on the selection is then raised
        /// so bindings re-read it.
        /// </summary>
        public IPaymentMethodViewModel SelectedPaymentMehod
        {
            get { return _selectedPaymentMethod; }
            set
            {
                if (_selectedPaymentMethod != null)
                {
                    _selectedPaymentMethod.DetailsChanged -= SelectedPaymentMethodViewModel_DetailsChanged;
                }
                _selectedPaymentMethod = value;
                _selectedPaymentMethod.DetailsChanged += SelectedPaymentMethodViewModel_DetailsChanged;

                // Only card methods update SelectedCreditCardViewModel. Any other choice leaves
                // the previous card method in place.
                if (_selectedPaymentMethod is CreditCardViewModel)
                {
                    SelectedCreditCardViewModel = (CreditCardViewModel)_selectedPaymentMethod;
                }
                // ReceiptMethods is raised first so that the list already holds only the e-receipt
                // entry when the selection moves to it. Setting SelectedReceiptMethod also loads
                // the stored email into ReceiptValue.
                if (_selectedPaymentMethod is CashViewModel || _selectedPaymentMethod is CheckViewModel)
                {
                    RaisePropertyChanged(() => ReceiptMethods);
                    SelectedReceiptMethod = EReceipt;
                }
                RaisePropertyChanged(nameof(SelectedPaymentMehod));

                RaisePropertyChanged(() => ShowEReceipt);
                RaisePropertyChanged(() => ShowChequeEntry);
                RaisePropertyChanged(() => ShowCreditCardPaymentDetails);
                RaisePropertyChanged(() => ShowAlreadyPaidVerifyButton);
                RaisePropertyChanged(() => ShowAlreadyPaid);
                RaisePropertyChanged(() => ShowQuadetroAccountMethod);
                RaisePropertyChanged(() => CanAccept);
                RaisePropertyChanged(() => IsVerified);
                RaisePropertyChanged(() => IsGeideaSelected);
                RaisePropertyChanged(() => IsOfflineCreditSelected);
                RaisePropertyChanged(() => ShowQRCode);
                // Reference comparison: only the QR-code instance reports to paymentService.
                if (_selectedPaymentMethod == DBSPaymentViewModel)
                {
                    paymentService.PaymentMethod(_selectedPaymentMethod.ToString());
                }
            }
        }
        /// <summary>
        /// Raised by the current method when its own details change. It refreshes only the flags
        /// that depend on those details, not the receipt flags or the method-type flags.
        /// </summary>
        private void SelectedPaymentMethodViewModel_DetailsChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(() => CanAccept);

            RaisePropertyChanged(() => ShowQRCode);
            RaisePropertyChanged(() => ShowAlreadyPaidVerifyButton);
            RaisePropertyChanged(() => ShowAlreadyPaid);
            RaisePropertyChanged(() => ShowQuadetroAccountMethod);
            RaisePropertyChanged(() => IsVerified);
        }

        public bool ShowEReceipt
        {
            get
            {
                // All of these are identity checks. Before PreparePaymentTypes runs, the compared
                // properties are all null, so a null selection counts as equal and this returns
                // true.
                return _selectedPaymentMethod == CashViewModel || _selectedPaymentMethod == DBSPaymentViewModel || _selectedPaymentMethod == CheckViewModel;
            }
        }
        public bool ShowChequeEntry
        {
            get
            {
                return _selectedPaymentMethod == CheckViewModel;
            }
        }
        public bool ShowCreditCardPaymentDetails
        {
            get
            {
                return _selectedPaymentMethod is CreditCardViewModel;
            }
        }
        public bool ShowAlreadyPaidVerifyButton
        {
            get
            {
                // The verify button shows only while the already-paid method still reports
                // CanVerify.
                return _selectedPaymentMethod == AlreadyPaidViewModel && AlreadyPaidViewModel.CanVerify;
            }
        }
        public bool ShowAlreadyPaid
        {
            get
            {
                // Also true for the QR-code method, which shares the already-paid area of the
                // screen.
                return _selectedPaymentMethod == AlreadyPaidViewModel || _selectedPaymentMethod == DBSPaymentViewModel;
            }
        }
        public bool ShowQuadetroAccountMethod
        {
            get
            {
                return _selectedPaymentMethod == QuadetroAccountViewModel;
            }
        }
        public bool ShowQRCode
        {
            get
            {
                return _selectedPaymentMethod == DBSPaymentViewModel;
            }
        }

        public bool IsVerified
        {
            get
            {
                return DetermineIsVerified();
            }
        }

        /// <summary>
        /// Returns true for a selected card method that reports CanAccept, or for the already-paid
        /// method once it no longer reports CanVerify. Every other selection returns false.
        /// </summary>
        private bool DetermineIsVerified()
        {
            if (ShowCreditCardPaymentDetails && SelectedCreditCardViewModel != null)
            {
                if (SelectedCreditCardViewModel.CanAccept)
                {
                    return true;
                }
            }
            if(SelectedPaymentMehod == AlreadyPaidViewModel)
            {
                if (!AlreadyPaidViewModel.CanVerify)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the settings on every call, so it returns the settings value current at that
        /// moment.
        /// </summary>
        public string GetPOSDeviceId()
        {
            return _settingsProvider.GetQuadetroSettings().EntityInformation.MPOSDeviceId;
        }

        /// <summary>
        /// Cash and cheque allow only e-receipt. Otherwise this returns the list built during
        /// loading, which is null before OnTaskItemLoaded runs.
        /// </summary>
        public string[] ReceiptMethods
        {
            get
            {
                if (_selectedPaymentMethod is CashViewModel || _selectedPaymentMethod is CheckViewModel)
                {
                    return new[] { EReceipt };
                }
                else
                {
                    return _receiptMethods;
                }
            }
        }

        /// <summary>
        /// Choosing e-receipt reloads ReceiptValue with the stored email, and any other choice
        /// clears it. For example, with paper selected and '123' typed, switching to e-receipt
        /// shows the email, and switching back to paper leaves ReceiptValue null. Callers that
        /// restore a saved value must therefore set ReceiptValue after this property.
        /// </summary>
        public string SelectedReceiptMethod
        {
            get { return _selectedReceiptMethod; }
            set
            {
                _selectedReceiptMethod = value;
                // EReceipt.Equals is called on the constant, so a null value gives false instead
                // of throwing.
                ReceiptValue = EReceipt.Equals(value) ? _receiptEmailValue : null;
                RaisePropertyChanged(nameof(SelectedReceiptMethod));
                RaisePropertyChanged(() => CanAccept);
                RaisePropertyChanged(() => ReceiptValueHint);
                RaisePropertyChanged(() => ReceiptValueVisible);
                RaisePropertyChanged(() => ReceiptPhoneValueVisible);

            }
        }

        public string ReceiptValue
        {
            get { return _receiptValue; }
            set
            {
                _receiptValue = value;
                RaisePropertyChanged(nameof(ReceiptValue));
                RaisePropertyChanged(() => CanAccept);
            }
        }
        public string ReceiptPhoneValue
        {
            get { return _receiptPhoneValue; }
            set
            {
                _receiptPhoneValue = value;
                RaisePropertyChanged(nameof(ReceiptPhoneValue));
                RaisePropertyChanged(() => CanAccept);
            }
        }
        public bool ReceiptPhoneValueVisible
        {
            get
            {
                // True for e-receipt whether or not there are several charges, unlike
                // ReceiptValueVisible, so a phone box stays available even when the email box
                // hides.
                return SelectedReceiptMethod == EReceipt;
            }
        }

        /// <summary>
        /// Holds the email and phone for each waybill. It is built only when IsMultipleCollect is
        /// true, and AcceptAsync looks entries up by waybill.
        /// </summary>
        private List<ReceiptDetailItem> _receiptMultiple;
        public List<ReceiptDetailItem> ReceiptMultiple
        {
            get { return _receiptMultiple; }
            set
            {
                _receiptMultiple = value;
                RaisePropertyChanged(nameof(ReceiptMultiple));
                RaisePropertyChanged(() => CanAccept);
            }
        }
        public string ReceiptValueHint
        {
            get
            {
                // The hint texts are fixed literals and are not passed through the translation
                // service.
                switch (SelectedReceiptMethod)
                {
                    case EReceipt:
                        return "Email";
                    case PaperReceipt:
                        return "Receipt Number";
                    default:
                        return string.Empty;
                }
            }
        }
        public bool ReceiptValueVisible
        {
            get
            {
                // With several charges, the single email box hides for e-receipt because
                // ReceiptMultiple carries an email for each waybill.
                switch (SelectedReceiptMethod)
                {
                    case EReceipt:
                        return !IsMultipleCollect;
                    case PaperReceipt:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public IEnumerable<CourierTaskCollectCharges> Collections
        {
            get { return _collections; }
            set
            {
                _collections = value;
                RaisePropertyChanged(nameof(Collections));
                RaisePropertyChanged(() => IsMultipleCollect);
            }
        }

        public IEnumerable<CourierTaskCollectCharges> NonCollectables
        {
            get { return _nonCollectables; }
            set
            {
                _nonCollectables = value;
                RaisePropertyChanged(nameof(NonCollectables));
                RaisePropertyChanged(() => IsMultipleCollect);
            }
        }

        /// <summary>
        /// Counts charges, not tasks, and includes non-collectable ones. For example, one task with
        /// one collectable and one non-collectable charge gives 2, which makes this true.
        /// </summary>
        public bool IsMultipleCollect
        {
            get
            {
                var count = 0;
                if (_collections != null)
                {
                    count += _collections.Count();
                }
                if (_nonCollectables != null)
                {
                    count += _nonCollectables.Count();
                }
                return count > 1;
            }
        }

        public string Remarks
        {
            // Reads the remarks of the first task only, while setting writes the same text to
            // every task. First() throws when CourierTasks is empty.
            get { return CourierTasks.First().DeliveryDetails.Remarks; }
            set
            {
                foreach (var courierTask in CourierTasks)
                {
                    courierTask.DeliveryDetails.Remarks = value;
                }
                RaisePropertyChanged(nameof(Remarks));
            }
        }

        /// <summary>
        /// Display text: either the rounded total or the literal 'Multiple Currencies'. AcceptAsync
        /// copies this same text into the terminal payment parameters.
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set
            {
                _amount = value;
                RaisePropertyChanged(nameof(Amount));
            }
        }

        /// <summary>
        /// Filled from the offline card form. AcceptAsync refuses the offline method unless both
        /// this and OfflineCreditLastFour are non-empty.
        /// </summary>
        public string OfflineCreditAuthCode { get; set; }

        public string OfflineCreditLastFour { get; set; }

        public string AmountCurrency
        {
            get { return _amountCurrency; }
            set
            {
                _amountCurrency = value;
                RaisePropertyChanged(nameof(AmountCurrency));
            }
        }

        private bool _isBreakdownOpen;
        /// <summary>
        /// Set once any collectable charge's currency differs from the first one. Nothing in this
        /// class sets it back to false.
        /// </summary>
        bool multipleCurrencies;
        /// <summary>
        /// Exact decimal total, kept alongside the rounded Amount text. It is assigned only when
        /// all currencies match, so it stays 0 with mixed currencies, and the offline card payment
        /// then records 0.
        /// </summary>
        decimal _totalAmount;
        private string _chargesType;
        public bool IsBreakdownOpen
        {
            get { return _isBreakdownOpen; }
            set
            {
                _isBreakdownOpen = value;
                RaisePropertyChanged(nameof(IsBreakdownOpen));
            }
        }

        public ICommand ShowChargesBreakdownCommand
        {
            get
            {
                // A new command is created on every read, with no can-execute condition.
                return new MvxCommand(ShowChargesBreakdown);
            }
        }

        public void ShowChargesBreakdown()
        {
            IsBreakdownOpen = true;
        }


        /// <summary>
        /// Only stores the dependencies. Members that read the payment method view models rely on
        /// OnTaskItemLoaded having run first.
        /// </summary>
        public CollectChargesViewModel(ITaskDataProvider taskDataProvider, IAsyncWebService asyncWebService, ISettingsProvider settingsProvider, IDeviceInfo deviceInfo, IUserSession userSession, IMessageBoxService messageBoxService, ITranslationService translationService, IMvxNavigationService navigationService) : base(taskDataProvider, navigationService)
        {
            _asyncWebService = asyncWebService;
            _settingsProvider = settingsProvider;
            _deviceInfo = deviceInfo;
            _userSession = userSession;
            _taskDataProvider = taskDataProvider;
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _navigationService = navigationService;
        }
        
        /// <summary>
        /// Runs in this order: create the methods and their list, set the receipt options, total
        /// and split the charges, then restore the earlier choice from the first task with charges.
        /// The restore assigns SelectedPaymentMehod, whose setter needs the receipt options already
        /// in place.
        /// </summary>
        protected override void OnTaskItemLoaded()
        {
            base.OnTaskItemLoaded();

            PreparePaymentTypes();
            // Clears any code left from a previous screen, because the field is static.
            ScannedQrCode = null;
            foreach (var vm in PaymentMehods)
            {
                // Subscribes every method currently in the list. The account method is added later
                // in this method, so it is not subscribed here.
                vm.IsBusyChanged += ViewModelsIsBusyChanged;
            }
            // Desktop offers e-receipt and paper with no placeholder. Other devices start on the
            // placeholder, so the user has to pick a receipt method.
            if (_deviceInfo.DeviceType == DeviceType.Desktop)
            {
                _receiptMethods = new[] { EReceipt, PaperReceipt };
            }
            else
            {
                _receiptMethods = new[] { SelectReceiptMethod, EReceipt, PaperReceipt };
                _selectedReceiptMethod = SelectReceiptMethod;
            }

            var totalAmount = 0.0m;
            var collections = new List<CourierTaskCollectCharges>();
            var nonCollectables = new List<CourierTaskCollectCharges>();
            // Skips tasks whose DeliveryDetails or Charges is null. Tasks with an empty charges
            // array are kept here, unlike in PreparePaymentTypes.
            var courierTasksWithCollections = CourierTasks.Where(courierTask => courierTask.DeliveryDetails != null && courierTask.DeliveryDetails.Charges != null).ToArray();
            foreach (var courierTask in courierTasksWithCollections)
            {
                foreach (var courierTaskCollectCharge in courierTask.DeliveryDetails.Charges)
                {
                    // For example, a charge with a payment instruction on waybill 'W1' shows '|
                    // W1', and without one it shows just 'W1'.
                    courierTaskCollectCharge.DisplayWaybill = (string.IsNullOrEmpty(courierTaskCollectCharge.PaymentInstruction) ? string.Empty : "| ") + courierTask.DeliveryDetails.Hawb;
                    if (courierTaskCollectCharge.IsCollectable)
                    {
                        collections.Add(courierTaskCollectCharge);
                        totalAmount += courierTaskCollectCharge.Amount;
                        // For example, collectable charges of 10 USD, 5 USD and 3 EUR: currency
                        // becomes USD, the EUR charge sets multipleCurrencies, and the total of 18
                        // is summed but then not stored.
                        if (currency == string.Empty)
                        {
                            currency = courierTaskCollectCharge.Currency;
                        }
                        else if (currency != courierTaskCollectCharge.Currency)
                        {
                            multipleCurrencies = true;
                        }
                    }
                    else
                    {
                        nonCollectables.Add(courierTaskCollectCharge);
                    }
                }
            }
            // With mixed currencies the card methods get no CheckCurrency or CheckAmount, and
            // _totalAmount is left unchanged.
            if (multipleCurrencies)
            {
                Amount = "Multiple Currencies";
                AmountCurrency = string.Empty;

            }
            else
            {
                _totalAmount = totalAmount;
                Amount = totalAmount.GetRoundedNumberAsString();
                AmountCurrency = currency;
                // Gives every card method the expected currency and total, so it can compare them
                // with a card payment.
                foreach (var vm in PaymentMehods)
                {
                    var pm = vm as CreditCardViewModel;
                    if (pm != null)
                    {
                        pm.CheckCurrency = currency;
                        pm.CheckAmount = totalAmount;
                    }
                }
            }

            Collections = collections;
            NonCollectables = nonCollectables;

            // The first task with charges supplies the phone, email, payment properties, receipt
            // type and restored payment. First() throws if no loaded task has charges.
            var processCourierTask = courierTasksWithCollections.First();

            ReceiptPhoneValue = processCourierTask.Phone;

            // Builds one entry per task, not per charge. The email comes from the stored receipt
            // value and falls back to the delivery email.
            if (IsMultipleCollect)
            {
                var receiptDetailItems = new List<ReceiptDetailItem>();
                foreach (var courierTask in courierTasksWithCollections)
                {
                    receiptDetailItems.Add(new ReceiptDetailItem()
                    {
                        Waybill = courierTask.DeliveryDetails.Hawb,
                        Email = courierTask.DeliveryReceiptValue != null ? courierTask.DeliveryReceiptValue : courierTask.DeliveryDetails.Email,
                        Phone = courierTask.Phone
                    });
                }

                ReceiptMultiple = receiptDetailItems;
            }

            // Same fallback as above. This is the email that SelectedReceiptMethod loads into
            // ReceiptValue for e-receipt.
            _receiptEmailValue = processCourierTask.DeliveryReceiptValue != null ? processCourierTask.DeliveryReceiptValue : processCourierTask.DeliveryDetails.Email;
            _chargesType = processCourierTask.PaymentProperties;


            // The account method is offered only when the first task has exactly one charge and
            // that charge's trimmed CollectionType matches the permitted type, ignoring case.
            if (processCourierTask.DeliveryDetails.Charges.Length > 0 && QuadetroAccountPermittedChargeType.ToLower().Equals(processCourierTask.DeliveryDetails.Charges[0].CollectionType.Trim().ToLower()) && processCourierTask.DeliveryDetails.Charges.Length == 1)
            {
                _paymentMethods.Add(QuadetroAccountViewModel);
            }

            // Restores the stored receipt type. ReceiptValue is set after SelectedReceiptMethod
            // because that setter overwrites ReceiptValue.
            switch (processCourierTask.DeliveryReceiptType)
            {
                case CourierTaskDeliveryReceiptType.Paper:
                    SelectedReceiptMethod = PaperReceipt;
                    ReceiptValue = processCourierTask.DeliveryReceiptValue;
                    break;
                case CourierTaskDeliveryReceiptType.EReceipt:
                    SelectedReceiptMethod = EReceipt;
                    ReceiptValue = processCourierTask.DeliveryReceiptValue;
                    break;
                default:
                    // With no stored receipt type, mobile devices return to the placeholder and
                    // desktop keeps whatever is already selected.
                    if (_deviceInfo.DeviceType != DeviceType.Desktop)
                    {
                        SelectedReceiptMethod = SelectReceiptMethod;
                    }
                    break;
            }
            // These checks are separate ifs run in sequence, so a later match replaces an earlier
            // one. A stored account collection mode wins over the payment type, and a matching
            // card sub type wins over both. An empty payment type counts as cash.
            if (string.Equals(processCourierTask.DeliveryDetails.PaymentType, PaymentMethodCash, StringComparison.OrdinalIgnoreCase) || string.IsNullOrWhiteSpace(processCourierTask.DeliveryDetails.PaymentType))
            {
                SelectedPaymentMehod = CashViewModel;
            }
            if (string.Equals(processCourierTask.DeliveryDetails.PaymentType, PaymentMethodCheque, StringComparison.OrdinalIgnoreCase))
            {
                SelectedPaymentMehod = CheckViewModel;
                CheckViewModel.BankName = processCourierTask.DeliveryDetails.BankName;
                CheckViewModel.ChequeNumber = processCourierTask.DeliveryDetails.ChequeNumber;
            }
            if (string.Equals(processCourierTask.DeliveryDetails.PaymentType, PaymentMethodAlreadyPaid, StringComparison.OrdinalIgnoreCase))
            {
                SelectedPaymentMehod = AlreadyPaidViewModel;
                AlreadyPaidViewModel.SetAsDone();
            }
            if (processCourierTask.DeliveryDetails.CollectionMode == CollectionModeQuadetroAccount)
            {
                SelectedPaymentMehod = QuadetroAccountViewModel;
                var customerNumber = processCourierTask.DeliveryDetails.CollectChargesRef1;
                var customerName = processCourierTask.DeliveryDetails.CollectChargesRef2;
                QuadetroAccountViewModel.SetAsDone(customerNumber, customerName);
            }
            // Compares each card method's name with the stored PaymentSubType, ignoring case, and
            // copies the stored payment back into that method. DeliveryDetails.Payment must then
            // be non-null, and its CardType must be an integer string, or Int32.Parse throws.
            foreach (var vm in PaymentMehods)
            {
                var pm = vm as CreditCardViewModel;
                if (pm != null && string.Equals(processCourierTask.DeliveryDetails.PaymentSubType, pm.CreditCardMethodName, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedPaymentMehod = pm;
                    // SelectedCreditCardViewModel is the pm just assigned, because the setter
                    // above stores it.
                    SelectedCreditCardViewModel.QrCode = processCourierTask.DeliveryDetails.Payment.InternalScannedQrCode;
                    SelectedCreditCardViewModel.SetResolvedPayment(new TaskDeliveryPaymentPull
                    {
                        Amount = processCourierTask.DeliveryDetails.Payment.Amount,
                        CardExDate = processCourierTask.DeliveryDetails.Payment.CardExDate,
                        CardNumber = processCourierTask.DeliveryDetails.Payment.CardNumber,
                        Currency = processCourierTask.DeliveryDetails.Payment.Currency,
                        TxDate = processCourierTask.DeliveryDetails.Payment.TxDate,
                        AuthorizationNumber = processCourierTask.DeliveryDetails.Payment.AuthorizationNumber,
                        CardType = GetCardNameFromId(Int32.Parse(processCourierTask.DeliveryDetails.Payment.CardType)),
                        ReferenceNumber = processCourierTask.DeliveryDetails.Payment.ReferenceNumber,
                        TerminalNumber = processCourierTask.DeliveryDetails.Payment.TerminalNumber
                    });
                }
            }
        }

        /// <summary>
        /// Checked in order. The QR-code method can never be accepted from this screen, and a
        /// method that reports it cannot accept blocks acceptance. The already-paid and account
        /// methods skip the receipt checks. Every other method needs a real receipt method, where
        /// e-receipt needs an email or a phone and paper needs a receipt number. For example, cash
        /// with e-receipt, an empty email and phone '555' gives true.
        /// </summary>
        public bool CanAccept
        {
            get
            {
                if (SelectedPaymentMehod != null && SelectedPaymentMehod == DBSPaymentViewModel)
                {
                    return false;
                }
                if (SelectedPaymentMehod != null && !SelectedPaymentMehod.CanAccept)
                {
                    return false;
                }
                if (SelectedPaymentMehod == AlreadyPaidViewModel || SelectedPaymentMehod == QuadetroAccountViewModel)
                {
                    return true;
                }
                if (SelectedReceiptMethod == SelectReceiptMethod || SelectedReceiptMethod == null)
                {
                    return false;
                }
                if (SelectedReceiptMethod == EReceipt && string.IsNullOrWhiteSpace(ReceiptValue) && string.IsNullOrWhiteSpace(ReceiptPhoneValue))
                {
                    return false;
                }
                if (SelectedReceiptMethod == PaperReceipt && string.IsNullOrWhiteSpace(ReceiptValue))
                {
                    return false;
                }
                return true;
            }
        }

        public ICommand AcceptCommand
        {
            get
            {
                return new MvxCommand(AcceptAsync);
            }
        }

        /// <summary>
        /// Goes through each task with charges, writes the selected method's data onto it, and then
        /// applies the receipt choice to that task. Close is awaited inside each branch, so it is
        /// called once per task before that task's receipt fields are written. The terminal methods
        /// leave HasCollectedCharges false and open their payment screen only for the first task,
        /// tracked by paymentScreenShown.
        /// </summary>
        private async void AcceptAsync()
        {
            var paymentScreenShown = false;
            // DeliveryDetails is used here without a null check, so every loaded task must have
            // it.
            foreach (var courierTask in CourierTasks.Where(t => t.DeliveryDetails.Charges != null && t.DeliveryDetails.Charges.Length > 0))
            {
                // Returns before any task is changed, and the DetailsChanged unsubscription at the
                // end is skipped as well.
                if (SelectedPaymentMehod == AreebaViewModel)
                {
                    return;
                }

                courierTask.HasCollectedCharges = true;
                // CollectionMode is cleared for every method, and only the account branch sets it
                // again.
                courierTask.DeliveryDetails.CollectionMode = null;
                if (ShowChequeEntry)
                {
                    courierTask.DeliveryDetails.Payment = null;
                    // The bank and cheque number go into both the cheque fields and the two
                    // reference fields.
                    courierTask.DeliveryDetails.BankName = CheckViewModel.BankName;
                    courierTask.DeliveryDetails.ChequeNumber = CheckViewModel.ChequeNumber;
                    courierTask.DeliveryDetails.CollectChargesRef1 = CheckViewModel.BankName;
                    courierTask.DeliveryDetails.CollectChargesRef2 = CheckViewModel.ChequeNumber;
                    courierTask.DeliveryDetails.PaymentType = PaymentMethodCheque;
                    await _navigationService.Close(this);
                }
                else if (ShowCreditCardPaymentDetails)
                {
                    var cc = SelectedPaymentMehod as CreditCardViewModel;
                    if (cc != null)
                    {
                        courierTask.DeliveryDetails.BankName = null;
                        courierTask.DeliveryDetails.ChequeNumber = null;
                        // The card name is mapped to its id from the settings (0 when no match)
                        // and stored as text. Cheque fields are cleared so only the card data
                        // remains.
                        courierTask.DeliveryDetails.Payment = new TaskDeliveryPaymentPush
                        {
                            InternalScannedQrCode = cc.QrCode,
                            Amount = cc.AmountAsDecimal,
                            AuthorizationNumber = cc.AuthorizationCode,
                            CardExDate = cc.CardExpiryDateTime,
                            CardNumber = cc.CardNumber,
                            CardType = GetCardTypeIdFromName(cc.CardType.ToString()).ToString(),
                            Currency = cc.Currency,
                            ReferenceNumber = cc.CardReceiptNumber,
                            TerminalNumber = cc.TerminalNumber,
                            TxDate = cc.CardTransactionDateTime
                        };
                        // Written as 'CARD', while the terminal branches write 'Card'. Restoring a
                        // choice compares without case, so both are read back the same way.
                        courierTask.DeliveryDetails.PaymentType = PaymentMethodCard;
                        courierTask.DeliveryDetails.PaymentSubType = cc.CreditCardMethodName;
                    }
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == AlreadyPaidViewModel)
                {
                    courierTask.DeliveryDetails.PaymentType = PaymentMethodAlreadyPaid;
                    courierTask.DeliveryDetails.CollectChargesRef1 = PaymentMethodAlreadyPaid;
                    courierTask.DeliveryDetails.CollectChargesRef2 = null;
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == QuadetroAccountViewModel)
                {
                    courierTask.DeliveryDetails.PaymentType = null;
                    courierTask.DeliveryDetails.CollectionMode = CollectionModeQuadetroAccount;
                    courierTask.DeliveryDetails.CollectChargesRef1 = QuadetroAccountViewModel.AccountNumber;
                    courierTask.DeliveryDetails.CollectChargesRef2 = QuadetroAccountViewModel.CustomerName;
                    courierTask.DeliveryDetails.Remarks = null;
                    courierTask.DeliveryDetails.PaidOnAccount = true;
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == DGPaymentViewModel)
                {
                    // Stays false here. RefershPayment sets it to true once a status lookup
                    // succeeds.
                    courierTask.HasCollectedCharges = false;
                    DGPaymentViewModel._parameters.Amount = this.Amount;
                    courierTask.DeliveryDetails.PaymentType = "Card";

                    if (!paymentScreenShown)
                    {
                        // Opened only once however many tasks there are. The serialized
                        // _parameters already list every waybill.
                        this.ShowViewModelWithTasks<PaymentViewModel>(NavigationParameters.JsonSerializer.Serialize(DGPaymentViewModel._parameters));
                        paymentScreenShown = true;
                    }
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == GeideaPaymentViewModel)
                {
                    courierTask.HasCollectedCharges = false;
                    GeideaPaymentViewModel._parameters.Amount = this.Amount;
                    courierTask.DeliveryDetails.PaymentType = "Card";

                    if (!paymentScreenShown)
                    {
                        this.ShowViewModelWithTasks<PaymentViewModel>(NavigationParameters.JsonSerializer.Serialize(GeideaPaymentViewModel._parameters));
                        paymentScreenShown = true;
                    }
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == AlrajihiSoftPOSViewmodel)
                {
                    courierTask.HasCollectedCharges = false;
                    AlrajihiSoftPOSViewmodel._parameters.Amount = this.Amount;
                    courierTask.DeliveryDetails.PaymentType = "Card";

                    if (!paymentScreenShown)
                    {
                        // This method opens a SoftPOSPaymentViewModel screen instead of a
                        // PaymentViewModel screen.
                        this.ShowViewModelWithTasks<ViewModels.Payment.SoftPOSPaymentViewModel>(NavigationParameters.JsonSerializer.Serialize(AlrajihiSoftPOSViewmodel._parameters));
                        paymentScreenShown = true;
                    }
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == GeideaGoAirPaymentViewModel)
                {
                    courierTask.HasCollectedCharges = false;
                    GeideaGoAirPaymentViewModel._parameters.Amount = this.Amount;
                    courierTask.DeliveryDetails.PaymentType = "Card";
                    if (!paymentScreenShown)
                    {
                        this.ShowViewModelWithTasks<PaymentViewModel>(NavigationParameters.JsonSerializer.Serialize(GeideaGoAirPaymentViewModel._parameters));
                        paymentScreenShown = true;
                    }
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == CashViewModel)
                {
                    courierTask.DeliveryDetails.BankName = null;
                    courierTask.DeliveryDetails.ChequeNumber = null;
                    courierTask.DeliveryDetails.Payment = null;
                    courierTask.DeliveryDetails.PaymentType = PaymentMethodCash;
                    await _navigationService.Close(this);
                }
                else if (SelectedPaymentMehod == OfflinePaymentViewModel)
                {
                    // A missing code or last-four value shows an error and returns during the
                    // loop. Tasks handled earlier keep their written values, and this task already
                    // has HasCollectedCharges set.
                    if (string.IsNullOrEmpty(this.OfflineCreditAuthCode) || string.IsNullOrEmpty(this.OfflineCreditLastFour))
                    {
                        _messageBoxService.ShowError(_translationService.Format("Error"), _translationService.Format("RequiredFieldMessage"));
                        return;
                    }

                    DateTime d = DateTime.Now;
                    // The track id is the waybill, then 'T', then the local date as yyyyMMdd, for
                    // example 'W1T' followed by eight digits. CallRefershAPI builds the same
                    // format.
                    var trackId = courierTask.DeliveryDetails.Hawb + "T" + d.Year.ToString() + d.Month.ToString("00") + d.Day.ToString("00");
                    courierTask.DeliveryDetails.PaymentType = PaymentMethodCard;
                    courierTask.DeliveryDetails.Payment = new TaskDeliveryPaymentPush
                    {
                        AuthorizationNumber = this.OfflineCreditAuthCode,
                        ReferenceNumber = trackId,
                        TxDate = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                        TrackId = trackId,
                        PaymentType = "Offline",
                        ApprovalCode = this.OfflineCreditAuthCode,
                        LastFourDigits = this.OfflineCreditLastFour,
                        Amount = this._totalAmount,
                        CardExpiryDate = "**/**",
                        CardType = "Visa"
                    };
                    
                    await _navigationService.Close(this);
                }

                // Runs after every branch that did not return, including already-paid and account.
                // A null or placeholder receipt method writes nothing.
                switch (SelectedReceiptMethod)
                {
                    case EReceipt:
                        courierTask.DeliveryReceiptType = CourierTaskDeliveryReceiptType.EReceipt;
                        // With several charges, the entry for this waybill wins. The break inside
                        // the if leaves the switch and skips the single-value fallback.
                        if (IsMultipleCollect)
                        {
                            var receipt = ReceiptMultiple.FirstOrDefault(a => string.Equals(a.Waybill, courierTask.DeliveryDetails.Hawb));
                            if (receipt != null)
                            {
                                courierTask.DeliveryReceiptValue = receipt.Email;
                                courierTask.Phone = receipt.Phone;
                                break;
                            }
                        }
                        // Reached for a single charge, or when no entry matches this task's
                        // waybill.
                        courierTask.DeliveryReceiptValue = ReceiptValue;
                        courierTask.Phone = ReceiptPhoneValue;
                        break;
                    case PaperReceipt:
                        courierTask.DeliveryReceiptType = CourierTaskDeliveryReceiptType.Paper;
                        courierTask.DeliveryReceiptValue = ReceiptValue;
                        break;
                }
            }

            // Unsubscribes so the handler on this closing screen stops receiving the method's
            // events.
            if (SelectedPaymentMehod != null)
            {
                SelectedPaymentMehod.DetailsChanged -= SelectedPaymentMethodViewModel_DetailsChanged;
            }
        }

        public bool IsAreebaSelected()
        {
            return SelectedPaymentMehod == AreebaViewModel;
        }

        public ICommand RefreshCommand
        {
            get
            {
                return new MvxCommand(Refresh);
            }
        }

        public ICommand CancelCommand
        {
            get
            {
                return new MvxCommand(Cancel);
            }
        }

        public void Refresh()
        {
            // Collects ExternalId, not the waybill, for each task that has charges, and hands the
            // list to the already-paid method to check.
            var waybills = CourierTasks
               .Where(courierTask => courierTask.ExternalId != null && courierTask.DeliveryDetails != null && courierTask.DeliveryDetails.Charges != null)
               .Select(t => t.ExternalId).ToList();

            AlreadyPaidViewModel.Refresh(waybills);
        }

        public void Cancel()
        {
            // Detaches the handler before closing, just as AcceptAsync does. The Close call is not
            // awaited.
            if (SelectedPaymentMehod != null)
            {
                SelectedPaymentMehod.DetailsChanged -= SelectedPaymentMethodViewModel_DetailsChanged;
            }
            _navigationService.Close(this);
        }

        public void OnNavigatedTo()
        {
            // Applies a code scanned on another screen only when a card method is selected. The
            // value stays in the static field until the next load clears it.
            if (!string.IsNullOrWhiteSpace(ScannedQrCode) && ShowCreditCardPaymentDetails)
            {
                var creditCardVM = SelectedPaymentMehod as CreditCardViewModel;
                if (creditCardVM != null)
                {
                    creditCardVM.QrCode = ScannedQrCode;
                }
            }
        }

        /// <summary>
        /// Rebuilds IsBusy as the OR of every listed method's busy flag, whichever method raised
        /// the event.
        /// </summary>
        private void ViewModelsIsBusyChanged(object sender, EventArgs e)
        {
            IsBusy = false;
            foreach (var vmItem in PaymentMehods)
            {
                IsBusy = IsBusy || vmItem.IsBusy;
            }
        }

        public void Close()
        {
            // Navigates away, then sets two terminal view models to null. Anything reading them
            // afterwards gets null.
            _navigationService.Close(this);
            DGPaymentViewModel = null;
            GeideaPaymentViewModel = null;
        }

        /// <summary>
        /// Creates new instances of every built-in method on each call, then walks the settings
        /// entries in order, matching each entry's trimmed, lower-case value. Cash and cheque are
        /// added once even if listed twice, and card entries add one CreditCardViewModel per sub
        /// type. Terminal entries also build DeliveryPaymentParameters from the tasks, and
        /// AlreadyPaidViewModel is always added last.
        /// </summary>
        private void PreparePaymentTypes()
        {
            var courierTasksWithCollections = CourierTasks.Where(courierTask => courierTask.DeliveryDetails != null && courierTask.DeliveryDetails.Charges != null).ToArray();
            // Drops tasks with empty charges. The terminal branches index [0], so they need at
            // least one remaining task.
            courierTasksWithCollections = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).ToArray();
            CashViewModel = new CashViewModel();
            CheckViewModel = new CheckViewModel();
            AlreadyPaidViewModel = new AlreadyPaidViewModel(_asyncWebService);
            DGPaymentViewModel = new PaymentViewModel(_taskDataProvider, _navigationService);
            GeideaPaymentViewModel = new PaymentViewModel(_taskDataProvider, _navigationService);
            GeideaGoAirPaymentViewModel = new PaymentViewModel(_taskDataProvider, _navigationService);
            AlrajihiSoftPOSViewmodel = new PaymentViewModel(_taskDataProvider, _navigationService);
            DBSPaymentViewModel = new PaymentViewModel(_taskDataProvider,  _navigationService);
            AreebaViewModel = new AreebaViewModel();
            OfflinePaymentViewModel = new OfflineCreditViewModel();
            QuadetroAccountViewModel = new QuadetroAccountViewModel(_asyncWebService);
            QuadetroAccountViewModel.Origin = _userSession.Entity;
            _paymentMethods = new List<IPaymentMethodViewModel>();
            // With no payment types in the settings, the loop is skipped and only the already-paid
            // method is listed.
            var paymentTypes = _settingsProvider.GetQuadetroSettings().PaymentTypes ?? new PaymentType[] { }.ToList();
            foreach (var paymentType in paymentTypes)
            {
                var name = paymentType.Value.Trim().ToLower();
                if (name.Equals("cash") && !_paymentMethods.Contains(CashViewModel))
                {
                    _paymentMethods.Add(CashViewModel);
                    continue;
                }
                if ((name.Equals("check") || name.Equals("cheque")) && !_paymentMethods.Contains(CheckViewModel))
                {
                    _paymentMethods.Add(CheckViewModel);
                    continue;
                }
                if (name.Equals("card"))
                {
                    // Adds one card method per sub type, with no duplicate check, using the sub
                    // type's trimmed value as its name and its Id.
                    foreach (var subPaymentType in paymentType.PaymentSubType)
                    {
                        var cc = new CreditCardViewModel(_asyncWebService, subPaymentType.Value.Trim(), subPaymentType.Id, _navigationService);
                        _paymentMethods.Add(cc);
                    }
                    continue;
                }
                if (name.Equals("credit card"))
                {
                    _paymentMethods.Add(DGPaymentViewModel);
                    DeliveryPaymentParameters parameter = new DeliveryPaymentParameters();
                    parameter.Name = paymentType.Value;
                    parameter.IsDGPay = true;
                    parameter.Waybill = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    // With several tasks, every waybill is followed by '\n', so tasks W1 and W2
                    // give Waybills ending 'W1\nW2\n'. A single task gets the bare waybill.
                    // RefershPayment relies on this shape.
                    if (courierTasksWithCollections.Count() > 1)
                    {
                        foreach (var item in courierTasksWithCollections)
                        {
                            parameter.Waybills = parameter.Waybills + item.DeliveryDetails.Hawb + "\n";
                        }
                    }
                    else
                    {
                        parameter.Waybills = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    }

                    // The currency is taken from the first charge of the first task with charges.
                    // Mixed currencies are not checked here.
                    parameter.Currency = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).First().DeliveryDetails.Charges[0].Currency;
                    DGPaymentViewModel._parameters = parameter;
                    continue;
                }
                if (name.ToLower().Equals("areeba"))
                {
                    // Counts every loaded task, including those without charges.
                    if (CourierTasks.Count == 1)
                    {
                        _paymentMethods.Add(AreebaViewModel);
                    }
                    continue;
                }
                if (name.Equals("Local - Geidea".ToLower()))
                {
                    _paymentMethods.Add(GeideaPaymentViewModel);
                    DeliveryPaymentParameters parameter = new DeliveryPaymentParameters();
                    parameter.Name = "Local - Geidea";
                    parameter.Waybill = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    if (courierTasksWithCollections.Count() > 1)
                    {
                        foreach (var item in courierTasksWithCollections)
                        {
                            parameter.Waybills = parameter.Waybills + item.DeliveryDetails.Hawb + "\n";
                        }
                    }
                    else
                    {
                        parameter.Waybills = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    }
                    parameter.Currency = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).First().DeliveryDetails.Charges[0].Currency;
                    GeideaPaymentViewModel._parameters = parameter;
                    continue;
                }
                if (name.Equals("SoftPOS - Geidea".ToLower()))
                {
                    _paymentMethods.Add(GeideaGoAirPaymentViewModel);
                    DeliveryPaymentParameters parameter = new DeliveryPaymentParameters();
                    parameter.Name = "SoftPOS - Geidea";
                    parameter.IsGeideaSoftPOS = true;
                    parameter.Waybill = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    if (courierTasksWithCollections.Count() > 1)
                    {
                        foreach (var item in courierTasksWithCollections)
                        {
                            parameter.Waybills = parameter.Waybills + item.DeliveryDetails.Hawb + "\n";
                        }
                    }
                    else
                    {
                        parameter.Waybills = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    }
                    parameter.Currency = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).First().DeliveryDetails.Charges[0].Currency;
                    GeideaGoAirPaymentViewModel._parameters = parameter;
                    continue;
                }
                if (name.Equals("Offline Credit Card".ToLower()))
                {
                    _paymentMethods.Add(OfflinePaymentViewModel);
                    continue;
                }
                if (name.Equals("Generate Payment QR Code (DBS)".ToLower()))
                {
                    _paymentMethods.Add(DBSPaymentViewModel);
                    DeliveryPaymentParameters parameter = new DeliveryPaymentParameters();
                    parameter.Name = "Generate Payment QR Code (DBS)";
                    // The amount is the first charge of the first task only, and Waybills holds
                    // only that task's waybill, unlike the other terminal entries.
                    parameter.Amount = courierTasksWithCollections[0].DeliveryDetails.Charges[0].Amount.ToString();
                    parameter.Waybill = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    parameter.Waybills = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    parameter.Currency = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).First().DeliveryDetails.Charges[0].Currency;
                    DBSPaymentViewModel._parameters = parameter;
                    continue;
                }
                if (name.Equals("SoftPOS - Alrajihi".ToLower()))
                {
                    _paymentMethods.Add(AlrajihiSoftPOSViewmodel);
                    DeliveryPaymentParameters parameter = new DeliveryPaymentParameters();
                    parameter.Name = "SoftPOS - Alrajihi";
                    parameter.IsAlrajihiPOS = true;
                    parameter.Waybill = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    if (courierTasksWithCollections.Count() > 1)
                    {
                        foreach (var item in courierTasksWithCollections)
                        {
                            // This entry separates waybills with Environment.NewLine rather than
                            // '\n'.
                            parameter.Waybills = parameter.Waybills + item.DeliveryDetails.Hawb + System.Environment.NewLine;
                        }
                    }
                    else
                    {
                        parameter.Waybills = courierTasksWithCollections[0].DeliveryDetails.Hawb;
                    }
                    parameter.Currency = courierTasksWithCollections.Where(x => x.DeliveryDetails.Charges.Count() > 0).First().DeliveryDetails.Charges[0].Currency;
                    AlrajihiSoftPOSViewmodel._parameters = parameter;
                }
            }
            // Appended after every settings entry, so the already-paid method is always offered.
            _paymentMethods.Add(AlreadyPaidViewModel);
        }

        public bool IsGeideaSelected
        {
            get
            {
                return SelectedPaymentMehod == GeideaPaymentViewModel || SelectedPaymentMehod == GeideaGoAirPaymentViewModel;
            }
        }

        public bool IsOfflineCreditSelected
        {
            get
            {
                return SelectedPaymentMehod == OfflinePaymentViewModel;
            }
        }

        public ICommand RefershPaymentCommand
        {
            get
            {
                return new MvxCommand(RefershPayment);
            }
        }

        /// <summary>
        /// Picks the waybill list from whichever of the two terminal methods is selected, then asks
        /// for each waybill's status in turn. On the first success, every task with charges is
        /// marked collected and given a PaymentResponse built from that status, and the screen
        /// closes. With any other method selected the list stays empty and nothing is queried.
        /// SelectedPaymentMehod must be non-null, and a returned IsSuccess must have a value, or
        /// .Value throws.
        /// </summary>
        async void RefershPayment()
        {
            var status = new GeideaStatus { Result = new PaymentResult() };

            var waybills = new List<string>();

            if (SelectedPaymentMehod.Equals(GeideaPaymentViewModel))
            {
                // Waybills holds several entries each followed by a separator, or a single entry
                // with none. Splitting on '\n' for "A\nB\n" gives ["A","B",""].
                waybills = GeideaPaymentViewModel._parameters.Waybills.Split('\n').ToList(); ;
            }
            else if (SelectedPaymentMehod.Equals(GeideaGoAirPaymentViewModel))
            {
                waybills = GeideaGoAirPaymentViewModel._parameters.Waybills.Split('\n').ToList(); ;
            }
            // Removes the last entry, which is the empty entry left after a trailing separator, so
            // ['A','B',''] becomes ['A','B']. A single waybill with no separator gives one entry
            // and is kept.
            if (waybills.Count > 1)
            {
                waybills.RemoveAt(waybills.Count - 1);
            }

            foreach (var waybill in waybills)
            {
                status = await CallRefershAPI(waybill);
                if (status.Result.IsSuccess.Value)
                {
                    foreach (var courierTask in CourierTasks.Where(t => t.DeliveryDetails.Charges != null && t.DeliveryDetails.Charges.Length > 0))
                    {
                        courierTask.HasCollectedCharges = true;
                        PaymentResponse paymentResponse = new PaymentResponse();
                        // Maps the status fields onto the response. Ecr is used as both
                        // ReferenceNumber and TrackId, and the expiry date is masked.
                        paymentResponse.TxDate = status.Requesttime;
                        paymentResponse.ReferenceNumber = status.Ecr;
                        paymentResponse.TransactionId = status.Rrn;
                        paymentResponse.CardType = status.CardType;
                        paymentResponse.KeyField1 = status.TrxAmt;
                        paymentResponse.ResponseMessage = status.Description;
                        paymentResponse.ResponseCode = status.Respcode;
                        paymentResponse.TrackId = status.Ecr;
                        paymentResponse.TerminalNumber = status.Terminal;
                        paymentResponse.CardExpiryDate = "**/**";
                        paymentResponse.ApprovalCode = status.Authcode;
                        paymentResponse.PaymentType = "LOCAL";
                        paymentResponse.IsPreviousTransaction = "N";
                        paymentResponse.NameOnCard = "";
                        paymentResponse.PaymentsCount = 0;
                        courierTask.paymentResponse = paymentResponse;
                        courierTask.DeliveryDetails.PaymentType = "Card";
                    }
                    await _navigationService.Close(this);
                    break;
                }
                // The error appears only after the last waybill also fails, and it shows that
                // failure's message.
                if (waybill.Equals(waybills.Last()))
                {
                    _messageBoxService.ShowError(_translationService.Format("Error"), status.Result.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Queries the status by the same track id format the offline payment writes: waybill, 'T',
        /// then the local date as yyyyMMdd. Any exception is turned into a failed status carrying
        /// the exception message, so the caller gets a result instead of an exception.
        /// </summary>
        private async Task<GeideaStatus> CallRefershAPI(string waybill)
        {
            var status = new GeideaStatus
            {
                Result = new PaymentResult
                {
                    IsSuccess = false
                }
            };
            try
            {
                DateTime d = DateTime.Now;
                var trackId = waybill + "T" + d.Year.ToString() + d.Month.ToString("00") + d.Day.ToString("00");
                status = await _asyncWebService.GetGeideaStatus(trackId);
                return status;
            }
            catch (Exception e)
            {
                status.Result.ErrorMessage = e.Message;
                status.Result.IsSuccess = false;
                return status;
            }

        }
        private int GetCardTypeIdFromName(string cardName)
        {
            foreach (var cardType in this._settingsProvider.GetQuadetroSettings().CardTypes)
            {
                // Removes spaces and compares ignoring case, so 'Master Card' matches
                // 'mastercard'. Returns 0 when no card type matches.
                if (cardType.Description.Trim().Replace(" ", "").ToLower().Equals(cardName.Trim().Replace(" ", "").ToLower()))
                    return cardType.Id;
            }
            return 0;
        }

        private string GetCardNameFromId(int cardId)
        {
            // Needs an exact id match. Returns null when the id is not in the settings.
            foreach (var cardType in this._settingsProvider.GetQuadetroSettings().CardTypes)
            {
                if (cardType.Id == cardId)
                    return cardType.Description;
            }

            return null;
        }

        /// <summary>
        /// One row of the per-waybill receipt list, used when IsMultipleCollect is true and matched
        /// back to tasks by Waybill in AcceptAsync.
        /// </summary>
        public class ReceiptDetailItem
        {
            public string Waybill { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
        }
    }

}
