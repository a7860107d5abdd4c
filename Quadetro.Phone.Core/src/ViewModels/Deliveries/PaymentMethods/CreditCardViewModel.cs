/*
 * Holds a scanned QR code, asks the web service to resolve it into a card payment for the
 * configured method id, validates that payment, and exposes it as display strings. The code
 * arrives through QrCodeScanned (with a beep) or through binding, and CanResolvePayment follows
 * it. ResolvePaymentCode is the path that validates, while SetResolvedPayment stores a payment
 * without any checks. Every display property reads the shared _resolvedPayment field and shows a
 * placeholder while it is null. After each resolve attempt, listeners are told through CanAccept
 * and DetailsChanged.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    /// <summary>
    /// A card payment is identified by a scanned QR code and resolved through the web service. It
    /// becomes acceptable only after a resolved payment passes the currency, amount and date
    /// checks.
    /// </summary>
    public class CreditCardViewModel : Core.ViewModelsCore.ViewModelBase, IPaymentMethodViewModel
    {
        /// <summary>
        /// Placeholder text that every text field shows until a payment is resolved.
        /// </summary>
        private const string VerifyPaymentString = "Verify payment";
        private readonly IAsyncWebService _asyncWebService;
        private readonly IBeepService _beepService;
        private readonly IMvxNavigationService _navigationService;
        private readonly string _creditCardMethodName;
        private readonly int _creditCardMethodId;
        private readonly ILogger _logger = Logging.Get(typeof (CreditCardViewModel));
        private string _qrCode;
        /// <summary>
        /// Null until a payment passes the checks or is restored; CanAccept and every display
        /// property read it.
        /// </summary>
        private TaskDeliveryPaymentPull _resolvedPayment;

        /// <summary>
        /// Raised from the finally block of every resolve attempt, whether it succeeded or failed,
        /// but not by SetResolvedPayment.
        /// </summary>
        public event EventHandler DetailsChanged;

        public CreditCardViewModel(IAsyncWebService asyncWebService, string creditCardMethodName, int creditCardMethodId, IMvxNavigationService navigationService)
        {
            _asyncWebService = asyncWebService;
            _creditCardMethodName = creditCardMethodName;
            _creditCardMethodId = creditCardMethodId;
            // Unlike the other dependencies, the beep service is taken from the IoC container
            // rather than passed in.
            _beepService = Mvx.IoCProvider.Resolve<IBeepService>();
            _navigationService = navigationService;
        }

        public string CreditCardMethodName => _creditCardMethodName;

        public bool CanAccept => _resolvedPayment != null;

        public string QrCode
        {
            get { return _qrCode; }
            set
            {
                SetProperty(ref _qrCode, value);
                // CanResolvePayment is computed from QrCode, so its change is raised by hand each
                // time the code is set.
                RaisePropertyChanged(() => CanResolvePayment);
            }
        }

        public void QrCodeScanned(string qrCode)
        {
            QrCode = qrCode;
            _beepService.PlayBeep(BeepTypes.BeepType1);
        }

        /// <summary>
        /// A null, empty or whitespace-only code cannot be sent for resolution.
        /// </summary>
        public bool CanResolvePayment => !string.IsNullOrWhiteSpace(QrCode);

        public string Amount
        {
            get
            {
                // A zero or negative amount shows as empty. Before resolution every field shows
                // the verify prompt.
                return _resolvedPayment != null
                    ? (_resolvedPayment.Amount > 0 ? _resolvedPayment.Amount.ToString() : "")
                    : VerifyPaymentString;
            }
        }

        public string Currency
        {
            get
            {
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.Currency) ? _resolvedPayment.Currency : "")
                    : VerifyPaymentString;
            }
        }

        public string TerminalNumber
        {
            get
            {
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.TerminalNumber) ? _resolvedPayment.TerminalNumber : "")
                    : VerifyPaymentString;
            }
        }

        public string AuthorizationCode
        {
            get
            {
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.AuthorizationNumber)
                        ? _resolvedPayment.AuthorizationNumber
                        : "")
                    : VerifyPaymentString;
            }
        }

        public string CardReceiptNumber
        {
            get
            {
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.ReferenceNumber)
                        ? _resolvedPayment.ReferenceNumber
                        : "")
                    : VerifyPaymentString;
            }
        }

        public string CardType
        {
            get
            {
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.CardType) ? _resolvedPayment.CardType : "")
                    : VerifyPaymentString;
            }
        }

        public string CardNumber
        {
            get
            {
                // Only the last four digits are shown, e.g. "1234567890123456" becomes "**** ****
                // **** 3456". Card numbers shorter than 4 characters show as empty.
                return _resolvedPayment != null
                    ? (!string.IsNullOrWhiteSpace(_resolvedPayment.CardNumber) && _resolvedPayment.CardNumber.Length >= 4
                        ? ("**** **** **** " +
                           _resolvedPayment.CardNumber.Substring(_resolvedPayment.CardNumber.Length - 4))
                        : "")
                    : VerifyPaymentString;
            }
        }

        public string CardTransactionDate
        {
            get
            {
                // TxDate is a string parsed with DateTime.Parse under the current culture, so a
                // value that cannot be parsed throws FormatException here. The placeholder before
                // resolution is "DD/MM/YYYY".
                return _resolvedPayment != null
                    ? (_resolvedPayment.TxDate != null ? DateTime.Parse(_resolvedPayment.TxDate).ToString("dd/MM/yyyy") : "")
                    : "DD/MM/YYYY";
            }
        }

        public string CardExpiryDate
        {
            get
            {
                // CardExDate is a nullable DateTime and only its month and year are shown.
                return _resolvedPayment != null
                    ? (_resolvedPayment.CardExDate != null
                        ? _resolvedPayment.CardExDate.Value.ToString("MM/yyyy")
                        : "")
                    : "MM/YYYY";
            }
        }

        /// <summary>
        /// Returns 0 while no payment is resolved.
        /// </summary>
        public decimal AmountAsDecimal => _resolvedPayment?.Amount ?? 0;

        /// <summary>
        /// Gives the raw TxDate string, or null while no payment is resolved.
        /// </summary>
        public string CardTransactionDateTime => _resolvedPayment?.TxDate.ToString();

        public DateTime? CardExpiryDateTime => _resolvedPayment?.CardExDate;

        /// <summary>
        /// An empty CheckCurrency skips the currency check, and a CheckAmount of 0 or less skips
        /// the amount check.
        /// </summary>
        public string CheckCurrency { get; set; }

        /// <summary>
        /// Required payment total, compared after rounding in ResolvePaymentCode.
        /// </summary>
        public decimal CheckAmount { get; set; }

        /// <summary>
        /// Each read of this property builds a new command instance.
        /// </summary>
        public ICommand ResolvePaymentCodeCommand => new MvxCommand(ResolvePaymentCode);

        public ICommand OpenScannerCommand => new MvxCommand(OpenScanner);

        /// <summary>
        /// Declared async void, so callers cannot await it, and every exception is caught inside.
        /// It resolves the code, runs the currency, amount and date checks, and stores the payment
        /// only if all three pass.
        /// </summary>
        public async void ResolvePaymentCode()
        {
            IsBusy = true;
            try
            {
                bool hasError = false;
                // The current QrCode is sent as is. A null result leaves any earlier resolved
                // payment unchanged.
                var payment = await _asyncWebService.ResolvePayment(_creditCardMethodId, QrCode);
                // A null result returns early; the finally block below still clears IsBusy.
                if (payment == null)
                    return;

                // The comparison ignores case, e.g. "usd" matches "USD". A payment with a null
                // Currency throws and is caught below.
                if (!string.IsNullOrWhiteSpace(CheckCurrency) &&
                    !payment.Currency.ToLower().Equals(CheckCurrency.ToLower()))
                {
                    Mvx.IoCProvider.Resolve<IMessageBoxService>()
                        .ShowError(TranslationService.Format("Messages_InvalidCurrency"),
                            TranslationService.Format("Messages_ScannedCurrencyDoesntMatchRequiredCurreny"));

                    hasError = true;
                }

                // The precision is read from the settings on every call. Math.Round accepts only 0
                // to 28 decimals, and any other value throws, which lands in the generic catch.
                int precision =
                    Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation
                        .RoundingPoint;
                // Both amounts are rounded to the configured precision before comparing. With
                // precision 2, 10.005 becomes 10.01 and matches 10.01.
                var requiredAmount = Math.Round(CheckAmount, precision, MidpointRounding.AwayFromZero);
                var scannedAmount = Math.Round(payment.Amount, precision, MidpointRounding.AwayFromZero);
                // Once the currency check has failed, hasError is already set and the amount check
                // does not run.
                if (!hasError && CheckAmount > 0 && requiredAmount != scannedAmount)
                {
                    Mvx.IoCProvider.Resolve<IMessageBoxService>()
                        .ShowError(
                            TranslationService.Format("Messages_InvalidPayment"),
                            TranslationService.Format(
                                $"Messages_ScannedTotalDoesntMatchRequired"));
                    hasError = true;
                }

                // Checks run in order and only the first failure is reported. The transaction must
                // be dated today on the device's local clock.
                if (!hasError)
                {
                    // A null TxDate makes DateTime.Parse throw ArgumentNullException, and a
                    // malformed one throws FormatException. Both are reported by the generic catch
                    // below.
                    if (DateTime.Parse(payment.TxDate).Date != DateTime.Today.Date)
                    {
                        Mvx.IoCProvider.Resolve<IMessageBoxService>()
                            .ShowError(TranslationService.Format("Messages_InvalidTransactionDate"),
                                TranslationService.Format(
                                    "Messages_ScannedRransactionDateDoesntMatchToday"));

                        hasError = true;
                    }
                }

                if (!hasError)
                {
                    // A payment that fails a check is discarded, so the previous resolved payment,
                    // if any, stays in place.
                    _resolvedPayment = payment;
                    // One notification refreshes every display field and CanAccept together.
                    this.RaiseAllPropertiesChanged();
                }
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                // A failed HTTP request is shown to the user as a request to enter a valid QR
                // code.
                HandleException(_logger, ex,
                    TranslationService.Format("Barcode_EnterValidQRCode"),
                    TranslationService.Format("VerificationFailed")
                    );
            }
            catch (Exception e)
            {
                // Any other failure shows the exception's own message, for example a parse error
                // or a null Currency.
                HandleException(_logger, e, e.Message);
            }
            finally
            {
                // The finally block also runs after the early return for a null payment, so the
                // busy state is always cleared.
                IsBusy = false;
                // CanAccept is raised even when its value did not change, so bound accept controls
                // always re-evaluate.
                await RaisePropertyChanged(() => CanAccept);
                // Tells the owner that the details may have changed. The sender is this view model
                // and no event args are passed.
                DetailsChanged?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Restores a payment resolved earlier without running the checks again.
        /// </summary>
        internal void SetResolvedPayment(TaskDeliveryPaymentPull resolvedPayment)
        {
            _resolvedPayment = resolvedPayment;
            // Only property notifications are raised here, and DetailsChanged is not raised.
            this.RaiseAllPropertiesChanged();
        }

        private async void OpenScanner()
        {
            // Opens the scanning view. The view model does not wait for a scan result here.
            await _navigationService.Navigate<PaymentScanningViewModel>();
        }

        public override string ToString()
        {
            // The display name is the method name given to the constructor.
            return _creditCardMethodName;
        }
    }
}
