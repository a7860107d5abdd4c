using System;
using System.Windows.Input;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Payment;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;

namespace Quadetro.Phone.Core.ViewModels.Payment
{
    /// <summary>
    /// The amount is taken on the phone's own card reader. The reader's reply is handed to
    /// PaymentCompleted; only an approved reply without a technical error marks the charges
    /// collected.
    /// </summary>
    public class SoftPOSPaymentViewModel : TasksViewModelBase
    {
        private readonly IMessageBoxService _messageBoxService;
        private readonly ITranslationService _translationService;
        private readonly IMvxNavigationService _navigationService;
        private DeliveryPaymentParameters _parameters;

        public SoftPOSPaymentViewModel(ITaskDataProvider taskDataProvider, IMessageBoxService messageBoxService, ITranslationService translationService, IMvxNavigationService navigationService)
            : base(taskDataProvider, navigationService)
        {
            _messageBoxService = messageBoxService;
            _translationService = translationService;
            _navigationService = navigationService;
        }

        public string Amount => _parameters?.Amount;

        public string Currency => _parameters?.Currency;

        public string Waybills => _parameters?.Waybills;

        public string TrackId => _parameters == null ? null : PaymentViewModel.TrackIdFor(_parameters.Waybill);

        public ICommand CancelCommand => new MvxCommand(() => _navigationService.Close(this));

        public override void Init1(CourierTasksParameter parameters)
        {
            if (!string.IsNullOrEmpty(parameters?.SecondParameter))
            {
                _parameters = JsonSerializer.Deserialise<DeliveryPaymentParameters>(parameters.SecondParameter);
            }
            base.Init1(parameters);
        }

        /// <summary>
        /// A declined reply, or one with a technical error, shows the reader's message and keeps
        /// the screen open so the courier can try again or cancel.
        /// </summary>
        public async void PaymentCompleted(AlrajihiSoftPOSPaymentResponse response)
        {
            if (response == null || !response.isApproved || response.hasTechnicalError)
            {
                _messageBoxService.ShowError(_translationService.Format("Error"), response?.Message ?? _translationService.Format("Payment_NotPaid"));
                return;
            }
            PaymentViewModel.SetPaid(CourierTasks, new PaymentResponse
            {
                TxDate = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss"),
                ReferenceNumber = response.ReferenceId,
                TransactionId = response.Stan,
                CardType = response.CardName,
                KeyField1 = _parameters?.Amount,
                ResponseMessage = response.Message,
                ResponseCode = response.ResponseCode,
                TrackId = TrackId,
                TerminalNumber = response.TerminalID,
                CardExpiryDate = response.CardExpDate,
                ApprovalCode = response.ApprovalCode ?? response.AuthorizationCode,
                PaymentType = "SoftPOS",
                IsPreviousTransaction = "N",
                NameOnCard = ""
            });
            await _navigationService.Close(this);
        }
    }
}
