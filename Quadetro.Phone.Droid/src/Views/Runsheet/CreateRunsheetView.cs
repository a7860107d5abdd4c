using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Runsheet;

namespace Quadetro.Phone.Droid.Views.Runsheet
{
    /// <summary>
    /// A new run sheet's shipments, added as they are scanned.
    /// </summary>
    [Activity(Label = "Create run sheet", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class CreateRunsheetView : ExternalInputActivity<CreateRunsheetViewModel>
    {
        public override async void ExternalInputCaptured(string input)
        {
            await ViewModel.WaybillAvailableAsync(input);
        }
    }
}
