/*
 * A scan-driven screen that passes each captured input, as a waybill, to the view model.
 */
using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Runsheet;

namespace Quadetro.Phone.Droid.Views.Runsheet
{
    /// <summary>
    /// The delivery's shipments, each confirmed by its scan.
    /// </summary>
    [Activity(Label = "Validate delivery", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ValidateDeliveryView : ExternalInputActivity<ValidateDeliveryViewModel>
    {
        /// <summary>
        /// Called for each captured input; the text goes on unchanged.
        /// </summary>
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.WaybillAvailable(input);
        }
    }
}
