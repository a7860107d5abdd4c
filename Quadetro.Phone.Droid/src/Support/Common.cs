using System;
using System.Linq;
using Android.App;
using Android.Graphics;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Settings;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Droid.Support
{
    /// <summary>
    /// Helpers the views share: colours, sizes and view models from the app's resources and pagers.
    /// </summary>
    public static class Common
    {
        public static Color GetColor(int colorResourceId)
        {
            return Application.Context.Resources.GetColor(colorResourceId);
        }

        /// <summary>
        /// Converts density-independent pixels to pixels of this screen.
        /// </summary>
        public static float DpToPixels(float dp)
        {
            return dp * Application.Context.Resources.DisplayMetrics.Density;
        }

        /// <summary>
        /// The view model the pager's adapter handed to the page of this fragment type, or null
        /// when the pager has no such page.
        /// </summary>
        public static IMvxViewModel GetViewModelFromViewPager(ViewPager viewPager, Type fragmentType)
        {
            var adapter = viewPager?.Adapter as MvxViewPagerFragAdapter;
            return adapter?.Fragments.FirstOrDefault(f => f.FragmentType == fragmentType)?.ViewModel;
        }

        /// <summary>
        /// Mirrors a screen's root view for Arabic on SDK 26 and below, as the route screen does;
        /// newer versions lay out right-to-left themselves.
        /// </summary>
        public static void SetupParent(View view)
        {
            var isRTL = Mvx.IoCProvider.Resolve<ISettingsProvider>().AppLanguage == Language.Arabic;
            if (isRTL && (int)Android.OS.Build.VERSION.SdkInt <= 26)
            {
                view.RotationY = 180;
            }
        }
    }
}
