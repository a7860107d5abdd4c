/*
 * Card payment QR scanner: each code the base activity gathers from scanner keystrokes up to Enter
 * is passed as is to the view model's QR handler.
 */
using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries.PaymentMethods;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// Scans a card payment's QR code.
    /// </summary>
    [Activity(Label = "Scan payment", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class PaymentScanningView : ExternalInputActivity<PaymentScanningViewModel>
    {
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.QrCodeScanned(input);
        }
    }
}
