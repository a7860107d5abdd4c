using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// The doorknob card's scan, kept on the delivery's tasks.
    /// </summary>
    [Activity(Label = "Scan doorknob", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScanDoorknobView : ExternalInputActivity<ScanDoorknobViewModel>
    {
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.WaybillAvailable(input);
        }
    }
}
