/*
 * Scanner screen for a collected shipment's substitute waybills: each code the base activity
 * gathers from scanner keystrokes, ended by Enter, goes straight to the view model's waybill
 * handler.
 */
using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Collection;

namespace Quadetro.Phone.Droid.Views.Collection
{
    /// <summary>
    /// Scans the substitute waybills of a collected shipment.
    /// </summary>
    [Activity(Label = "Related waybills", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CollectionScanRelatedWaybillView : ExternalInputActivity<CollectionScanRelatedWaybillViewModel>
    {
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.HandleWaybill(input);
        }
    }
}
