using Android.App;
using Android.Content.PM;
using Quadetro.Phone.Core.ViewModels.Deliveries;

namespace Quadetro.Phone.Droid.Views.Deliveries
{
    /// <summary>
    /// A delivery's update: refreshed when back from the screens it opens (charges, photo,
    /// doorknob, comment scanner); a scanned text is added to the comment.
    /// </summary>
    [Activity(Label = "Update delivery", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class UpdateDeliveryView : ExternalInputActivity<UpdateDeliveryViewModel>
    {
        protected override void OnRestart()
        {
            base.OnRestart();
            ViewModel.Update();
        }

        public override void ExternalInputCaptured(string input)
        {
            ViewModel.ExtendComment(input);
        }
    }
}
