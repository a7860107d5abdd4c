/*
 * Cash payment option that can always be accepted; its display text comes from the translation
 * service.
 */
using System;
using Quadetro.Phone.Core.ViewModelsCore;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class CashViewModel : ViewModelBase, IPaymentMethodViewModel
    {
        public bool CanAccept => true;
        public event EventHandler DetailsChanged;

        public override string ToString()
        {
            return TranslationService.Format("Collections_Cash");
        }
    }
}
