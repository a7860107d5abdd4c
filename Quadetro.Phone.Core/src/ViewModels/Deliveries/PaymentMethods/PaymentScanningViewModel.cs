using MvvmCross.Navigation;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.ServiceLayers.Platform;

namespace Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods
{
    /// <summary>
    /// Scans a card payment's QR code and leaves it for the collect charges screen, which puts it
    /// into the selected card method when it shows again.
    /// </summary>
    public class PaymentScanningViewModel : ViewModelBase
    {
        private readonly IBeepService _beepService;
        private readonly IMvxNavigationService _navigationService;

        public PaymentScanningViewModel(IBeepService beepService, IMvxNavigationService navigationService)
        {
            _beepService = beepService;
            _navigationService = navigationService;
        }

        /// <summary>
        /// An empty read is ignored and scanning goes on.
        /// </summary>
        public void QrCodeScanned(string qrCode)
        {
            if (string.IsNullOrWhiteSpace(qrCode))
            {
                return;
            }
            CollectChargesViewModel.ScannedQrCode = qrCode;
            _beepService.PlayBeep(BeepTypes.BeepType1);
            _navigationService.Close(this);
        }
    }
}
