using Android.App;
using Android.Bluetooth;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Collection;

namespace Quadetro.Phone.Droid.Views.Collection
{
    /// <summary>
    /// Scans the waybills of a collection; back in view it counts them again. When the courier
    /// agrees to print a CIR pick-up's label, the device's Bluetooth says whether printing can go
    /// ahead (1 when it is on, else 2).
    /// </summary>
    [Activity(Label = "Add waybills", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CollectionAddWaybillView : ExternalInputActivity<CollectionAddWaybillViewModel>
    {
        protected override void OnViewModelSet()
        {
            ViewModel.OnAcceptPrint += (sender, args) => ViewModel.BluetoothEnabled = BluetoothAdapter.DefaultAdapter?.IsEnabled == true ? 1 : 2;
        }

        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.Update();
        }

        public override void ExternalInputCaptured(string input)
        {
            ViewModel.HandleWaybill(input);
        }
    }
}
