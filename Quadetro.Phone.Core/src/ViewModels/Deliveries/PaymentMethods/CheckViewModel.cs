/*
 * Cheque payment option that can be accepted only once both the bank name and the cheque number
 * hold non-whitespace text. Each setter re-raises CanAccept and fires DetailsChanged so listeners
 * can recheck.
 */
using System;
using Quadetro.Phone.Core.ViewModelsCore;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class CheckViewModel : ViewModelBase, IPaymentMethodViewModel
    {
        private string _bankName;
        private string _chequeNumber;

        public event EventHandler DetailsChanged;

        /// <summary>
        /// For example, a bank name of "  " with any cheque number yields false.
        /// </summary>
        public bool CanAccept => !string.IsNullOrWhiteSpace(BankName) && !string.IsNullOrWhiteSpace(ChequeNumber);

        public string BankName
        {
            get { return _bankName; }
            set
            {
                _bankName = value;
                RaisePropertyChanged("BankName");
                RaisePropertyChanged(() => CanAccept);
                // Raised on every set, even when the value is unchanged.
                DetailsChanged?.Invoke(this, null);
            }
        }

        public string ChequeNumber
        {
            get { return _chequeNumber; }
            set
            {
                _chequeNumber = value;
                RaisePropertyChanged("ChequeNumber");
                RaisePropertyChanged(() => CanAccept);
                DetailsChanged?.Invoke(this, null);
            }
        }

        public override string ToString()
        {
            return TranslationService.Format("Collections_Cheque");
        }
    }
}
