using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Runsheet;

namespace Quadetro.Phone.Droid.Views.Runsheet
{
    /// <summary>
    /// The route's tasks given a time slot, each taken by its scan.
    /// </summary>
    [Activity(Label = "Time slot run sheet", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class TimeSlotRunsheetView : ExternalInputActivity<TimeSlotRunsheetViewModel>
    {
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.WaybillAvailable(input);
        }
    }
}
