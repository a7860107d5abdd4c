/*
 * Exposes whether a view model can accept and whether it is busy, with events for changes.
 */
using System;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    public interface IPaymentMethodViewModel
    {
        bool CanAccept { get; }
        bool IsBusy { get; }
        event EventHandler DetailsChanged;
        event EventHandler IsBusyChanged;
    }
}
