/*
 * Payment option that needs no details: it can always be accepted, and its display text is the
 * fixed name returned by ToString.
 */
using Quadetro.Phone.Core.ViewModelsCore;
using System;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public class AreebaViewModel: ViewModelBase, IPaymentMethodViewModel
    {
        public bool CanAccept => true;

        public event EventHandler DetailsChanged;

        public override string ToString()
        {
            return "Areeba";
        }
    }
}
