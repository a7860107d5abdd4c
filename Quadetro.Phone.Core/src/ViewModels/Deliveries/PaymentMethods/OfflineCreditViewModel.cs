/*
 * Offline credit payment option that can always be accepted; its display text comes from the
 * translation service.
 */
using Quadetro.Phone.Core.ViewModelsCore;
using System;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class OfflineCreditViewModel : ViewModelBase, IPaymentMethodViewModel
    {
        public bool CanAccept => true;

        public event EventHandler DetailsChanged;

        public override string ToString()
        {
            return TranslationService.Format("Collections_OfflineCredit");
        }
    }
}
