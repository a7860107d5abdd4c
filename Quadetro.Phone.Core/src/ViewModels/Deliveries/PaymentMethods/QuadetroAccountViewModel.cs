/*
 * Payment option for paying from a customer account. The user enters an account number and origin,
 * and VerifyAccount looks the customer up through the web service; a found, unblocked customer's
 * name becomes CustomerName. CanAccept depends on CustomerName being set, so changing either input
 * clears it and forces a new check. The paths through the input setters, VerifyAccount and
 * SetAsDone all end in RaiseChanges, which clears IsBusy, re-raises the derived flags and fires
 * DetailsChanged; SetAsDone fills in a known account without a lookup.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.WebService;
using MvvmCross;
using MvvmCross.Commands;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class QuadetroAccountViewModel : Core.ViewModelsCore.ViewModelBase, IPaymentMethodViewModel
    {
        private readonly IAsyncWebService _asyncWebService;
        private readonly ILogger _logger = Logging.Get(typeof (QuadetroAccountViewModel));
        private string _accountNumber;
        private string _origin;
        private string _customerName;
        private string _errorMessage;

        public event EventHandler DetailsChanged;

        public QuadetroAccountViewModel(IAsyncWebService asyncWebService)
        {
            _asyncWebService = asyncWebService;
        }

        public ICommand VerifyAccountCommand => new MvxCommand(VerifyAccount);

        /// <summary>
        /// A non-null CustomerName means the current account number and origin were verified or
        /// were set through SetAsDone.
        /// </summary>
        public bool CanAccept => CustomerName != null;

        /// <summary>
        /// Verification is offered only when idle and when no customer is known yet.
        /// </summary>
        public bool CanVerify => !IsBusy && CustomerName == null;

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                _customerName = value;
                RaisePropertyChanged("CustomerName");
            }
        }

        public string AccountNumber
        {
            get { return _accountNumber; }
            set
            {
                // Only a real change clears the verified name. The field is written directly, and
                // RaiseChanges then raises CustomerName.
                if (_accountNumber != value)
                    _customerName = null;
                _accountNumber = value;
                RaiseChanges();
            }
        }

        public string Origin
        {
            get { return _origin; }
            set
            {
                if (_origin != value)
                    _customerName = null;
                _origin = value;
                RaiseChanges();
            }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            private set
            {
                _errorMessage = value;
                RaisePropertyChanged("ErrorMessage");
            }
        }

        /// <summary>
        /// A null customer is turned into a plain exception so it lands in the general catch with
        /// other failures. When HandleCommonException returns false, a fixed message about the
        /// account number or origin is shown. A blocked customer gets a message with the blocked
        /// reason. CustomerName is not changed in either failure case.
        /// </summary>
        public async void VerifyAccount()
        {
            IsBusy = true;
            ErrorMessage = null;
            RaisePropertyChanged("CanVerify");

            try
            {
                var c = await _asyncWebService.GetCustomerAsync(AccountNumber, Origin);
                if (c == null)
                    throw new Exception();

                if (c.Blocked)
                    throw new CustomerBlockedException(c.BlockedReason);

                CustomerName = c.Name;
                RaisePropertyChanged("AccountNumber");
            }
            catch (CustomerBlockedException e)
            {
                ErrorMessage = "This account has been blocked. Reason: " + e.BlockedReason;
            }
            catch (Exception e)
            {
                if (!await HandleCommonException(_logger, e, e.Message))
                {
                    ErrorMessage = "Account number or Origin is incorrect";
                }
            }

            RaiseChanges();
        }

        private class CustomerBlockedException : Exception
        {
            public string BlockedReason { get; private set; }

            public CustomerBlockedException(string blockedReason)
            {
                BlockedReason = blockedReason;
            }
        }

        /// <summary>
        /// AccountNumber is set first because a changed number clears the name; setting
        /// CustomerName after it keeps the supplied name.
        /// </summary>
        internal void SetAsDone(string accountNumber, string customerName)
        {
            AccountNumber = accountNumber;
            CustomerName = customerName;
            RaisePropertyChanged("AccountNumber");
            RaiseChanges();
        }

        public override string ToString()
        {
            return TranslationService.Format("Collections_QuadetroAccount");
        }

        private void RaiseChanges()
        {
            IsBusy = false;
            RaisePropertyChanged(() => CanVerify);
            RaisePropertyChanged(() => CanAccept);
            RaisePropertyChanged(() => CustomerName);
            DetailsChanged?.Invoke(this, null);
        }
    }
}
