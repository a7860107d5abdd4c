using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// A comment taken by scanning; Complete adds it to the delivery's comment.
    /// </summary>
    [Activity(Label = "Scan comment", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ScanCommentView : ExternalInputActivity<ScanCommentViewModel>
    {
        public override void ExternalInputCaptured(string input)
        {
            ViewModel.ScannedComment = input;
        }
    }
}
