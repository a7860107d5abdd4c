using System;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.Core.ViewModels.Deliveries
{
    /// <summary>
    /// What a terminal payment screen is opened with, serialized as its second navigation
    /// parameter. Waybills holds one waybill, or several each followed by a line separator.
    /// </summary>
    public class DeliveryPaymentParameters
    {
        public string Name { get; set; }
        public bool IsDGPay { get; set; }
        public bool IsGeideaSoftPOS { get; set; }
        public bool IsAlrajihiPOS { get; set; }
        public string Waybill { get; set; }
        public string Waybills { get; set; }
        public string Currency { get; set; }
        public string Amount { get; set; }
    }

    /// <summary>
    /// A terminal payment method: in the collect charges list it carries its parameters, and it is
    /// the screen the collect charges screen opens for the terminal. Whether the terminal took the
    /// payment is asked by the collect charges screen itself when the courier comes back.
    /// </summary>
    public class PaymentViewModel : TasksViewModelBase, IPaymentMethodViewModel
    {
        public DeliveryPaymentParameters _parameters;

        public event EventHandler DetailsChanged;

        public PaymentViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
        }

        public bool CanAccept => _parameters != null;

        public override string ToString()
        {
            return _parameters?.Name;
        }
    }
}
