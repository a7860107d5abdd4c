/*
 * Loads a stored onboarding photo by key and scales it to a fixed width.
 */
using System;
using Android.Graphics;
using Quadetro.Phone.ServiceLayers.Onboarding;
using MvvmCross;
using Xamarin.Essentials;
using static Android.Graphics.BitmapFactory;

namespace Quadetro.Phone.Droid.Support
{
    public static class OnboardingImageHelper
    {
        /// <summary>
        /// Width always becomes maxImageWidthOrHeight, and height keeps the aspect ratio,
        /// truncated: a 2000×1500 image with 800 gives 1500 × (800 / 2000) = 600. Smaller images
        /// are scaled up, and scaling uses no filtering. When the service has no data for the key,
        /// the method returns null.
        /// </summary>
        public static Bitmap LoadBitmapByKey(string key, int maxImageWidthOrHeight)
		{
			IOnboardingService onboardingService = Mvx.IoCProvider.Resolve<IOnboardingService>();
			byte[] fileData = onboardingService.GetPhotographData(key);

			if(fileData != null)
            {
				Bitmap bitmapToProcess = BitmapFactory.DecodeByteArray(fileData, 0, fileData.Length);
				var newWidth = maxImageWidthOrHeight;
				var heightReduction = (bitmapToProcess.Height * (maxImageWidthOrHeight / ((double)(bitmapToProcess.Width))));

				var newHeight = (int)(heightReduction);

				bitmapToProcess = Bitmap.CreateScaledBitmap(bitmapToProcess, newWidth, newHeight, false);

                //Try to free up some memory
                System.GC.Collect();

				return bitmapToProcess;
			}
            else
            {
				return null;
            }
		}
    }
}
