/*
 * Launcher activity that shows the splash layout while MvvmCross sets up Setup and Core.App. It
 * then starts the resolved IMvxAppStart with a hint taken from the launch bundle. NoHistory keeps
 * it off the back stack.
 */
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Droid
{
    [Activity(
        Label = "Quadetro e-Courier",
        MainLauncher = true,
        Icon = "@drawable/icon",
        Theme = "@style/AppRedTheme",
        NoHistory = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvxSplashScreenActivity<Setup, Core.App>
    {
        public SplashScreen()
            : base(Resource.Layout.SplashScreen)
        {
        }
        protected override Task RunAppStartAsync(Bundle bundle)
        {
            if (MvvmCross.Mvx.TryResolve(out IMvxAppStart startup))
            {
                // An app start that has already run is reset first, so Start runs again with this
                // launch's hint.
                if (startup.IsStarted)
                    startup.ResetStart();

                startup.Start(GetAppStartHint(bundle));
            }

            return base.RunAppStartAsync(bundle);
        }
    }
}
