using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.WebService;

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
    /// A terminal payment method. In the collect charges list it only carries its parameters; opened
    /// as a screen it shows the amount to take on the terminal and asks the back end whether the
    /// payment for the waybills' track ids went through.
    /// </summary>
    public class PaymentViewModel : TasksViewModelBase, IPaymentMethodViewModel
    {
        private readonly IMvxNavigationService _navigationService;

        public DeliveryPaymentParameters _parameters;

        public event EventHandler DetailsChanged;

        public PaymentViewModel(ITaskDataProvider taskDataProvider, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _navigationService = navigationService;
        }

        public bool CanAccept => _parameters != null;

        public string Amount => _parameters?.Amount;

        public string Currency => _parameters?.Currency;

        public string Waybills => _parameters?.Waybills;

        /// <summary>
        /// The reference the terminal is given for the first waybill, e.g. "123T20240307".
        /// </summary>
        public string TrackId => _parameters == null ? null : TrackIdFor(_parameters.Waybill);

        public ICommand CheckPaymentCommand => new MvxCommand(CheckPayment);

        public ICommand CancelCommand => new MvxCommand(() => _navigationService.Close(this));

        /// <summary>
        /// The parameters are read before the tasks load, so OnTaskItemLoaded can use them.
        /// </summary>
        public override void Init1(CourierTasksParameter parameters)
        {
            if (!string.IsNullOrEmpty(parameters?.SecondParameter))
            {
                _parameters = JsonSerializer.Deserialise<DeliveryPaymentParameters>(parameters.SecondParameter);
            }
            base.Init1(parameters);
            RaisePropertyChanged(() => CanAccept);
        }

        /// <summary>
        /// Asks for each waybill's track id in turn and stops at the first success, which marks the
        /// charges collected and closes. Without any success the last answer's error is shown.
        /// </summary>
        private async void CheckPayment()
        {
            IsBusy = true;
            var webService = Mvx.IoCProvider.Resolve<IAsyncWebService>();
            GeideaStatus status = null;
            var waybills = (_parameters?.Waybills ?? _parameters?.Waybill ?? string.Empty).Split('\n').Select(w => w.Trim()).Where(w => w.Length > 0);
            foreach (var waybill in waybills)
            {
                try
                {
                    status = await webService.GetGeideaStatus(TrackIdFor(waybill));
                }
                catch (Exception e)
                {
                    status = new GeideaStatus { Result = new PaymentResult { IsSuccess = false, ErrorMessage = e.Message } };
                }
                if (status?.Result?.IsSuccess == true)
                {
                    SetPaid(CourierTasks, new PaymentResponse
                    {
                        TxDate = status.Requesttime,
                        ReferenceNumber = status.Ecr,
                        TransactionId = status.Rrn,
                        CardType = status.CardType,
                        KeyField1 = status.TrxAmt,
                        ResponseMessage = status.Description,
                        ResponseCode = status.Respcode,
                        TrackId = status.Ecr,
                        TerminalNumber = status.Terminal,
                        CardExpiryDate = "**/**",
                        ApprovalCode = status.Authcode,
                        PaymentType = "LOCAL",
                        IsPreviousTransaction = "N",
                        NameOnCard = ""
                    });
                    IsBusy = false;
                    await _navigationService.Close(this);
                    return;
                }
            }
            IsBusy = false;
            Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowError(TranslationService.Format("Error"), status?.Result?.ErrorMessage ?? TranslationService.Format("Payment_NotPaid"));
        }

        /// <summary>
        /// Built as the collect charges screen builds it: the waybill, "T" and today's date.
        /// </summary>
        internal static string TrackIdFor(string waybill)
        {
            DateTime d = DateTime.Now;
            return waybill + "T" + d.Year.ToString() + d.Month.ToString("00") + d.Day.ToString("00");
        }

        /// <summary>
        /// Every task that has charges gets the terminal's answer and counts as paid by card.
        /// </summary>
        internal static void SetPaid(IEnumerable<CourierTask> courierTasks, PaymentResponse paymentResponse)
        {
            foreach (var courierTask in courierTasks.Where(t => t.DeliveryDetails?.Charges != null && t.DeliveryDetails.Charges.Length > 0))
            {
                courierTask.HasCollectedCharges = true;
                courierTask.paymentResponse = paymentResponse;
                courierTask.DeliveryDetails.PaymentType = "Card";
            }
        }

        public override string ToString()
        {
            return _parameters?.Name;
        }
    }
}
