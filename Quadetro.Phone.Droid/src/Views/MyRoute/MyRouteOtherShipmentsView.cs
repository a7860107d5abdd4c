/*
 * Shows the other shipments screen: the layout is inflated and the toolbar becomes the action bar,
 * titled and fitted with an up arrow.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.AppCompat.Widget;
using Quadetro.Phone.Core.ViewModels.OtherShipments;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Quadetro.Phone.Droid.Views.MyRoute
{
    [Activity(Label = "All Task Shipments", Theme = "@style/AppRedTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MyRouteOtherShipmentsView : MvxActivity<OtherShipmentsViewModel>
    {
        protected override void OnViewModelSet()
        {
            SetContentView(Resource.Layout.ViewMyRouteOtherShipments);

            var toolbar = FindViewById<Toolbar>(Resource.Id.viewToolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            SupportActionBar.SetTitle(Resource.String.AppTitle_OtherShipments);
            
            // The up arrow runs the normal Back behaviour, so it returns to whichever screen
            // opened this one.
            toolbar.NavigationClick += (sender, args) => { OnBackPressed(); };
        }
    }
}
