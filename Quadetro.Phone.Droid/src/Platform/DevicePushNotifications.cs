/*
 * Starts and stops push-notification registration on Android. Register checks Google Play services
 * first and only then starts the registration service, using the application context from the
 * MvvmCross container. Unregister stops that service, then on a background task unregisters the
 * Firebase device token from PubNub push and unsubscribes from the "global" topic.
 */
using Android.Gms.Common;
using Android.Util;
using Quadetro.Phone.Droid.Platform.PushNotifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.UserSession;
using Firebase.Iid;
using Firebase.Messaging;
using MvvmCross;
using MvvmCross.Platforms.Android;
using PubNubMessaging.Core;
using System;
using System.Threading.Tasks;


namespace Quadetro.Phone.Droid.Platform
{
    public class DevicePushNotifications : IDevicePushNotifications
    {
        public void Register()
        {
            // When Play services are missing, no service is started; the check has already logged
            // the reason.
            if (IsPlayServicesAvailable())
            {
                var context = Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext;
                var intent = new Android.Content.Intent(context, typeof(RegistrationIntentService));
                context.StartService(intent);
            }
        }

        public void Unregister()
        {
            var context = Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var intent = new Android.Content.Intent(context, typeof(RegistrationIntentService));
            // The service is stopped first, before the token is unregistered and the topic
            // subscription is dropped.
            context.StopService(intent);

            // This runs off the calling thread, so Unregister returns before the PubNub and
            // Firebase calls complete; any exception is only written to the debug log and never
            // reaches the caller.
            Task.Run(() =>
            {
                try
                {
                    string deviceToken = FirebaseInstanceId.Instance.Token;

                    Pubnub pNobj = Mvx.IoCProvider.Resolve<IPushNotificationsService>().PubnubInstance;

                    string userName = Mvx.IoCProvider.Resolve<IUserSession>()?.UserName;

                    pNobj.UnregisterDeviceForPush(PushTypeService.GCM, deviceToken, null, null);
                    FirebaseMessaging.Instance.UnsubscribeFromTopic("global");
                }
                catch (Exception ex)
                {
                    Log.Debug("DevicePushNotifications", "Error when unregiset: " + ex);
                    return;
                }
            });
        }

        private bool IsPlayServicesAvailable()
        {
            var context = Mvx.IoCProvider.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var googleApiAvailability = GoogleApiAvailability.Instance;
            int resultCode = googleApiAvailability.IsGooglePlayServicesAvailable(context);
            // Every result other than Success counts as unavailable: user-resolvable codes log
            // their error text, while all other codes log that the device is unsupported.
            if (resultCode != ConnectionResult.Success)
            {
                if (googleApiAvailability.IsUserResolvableError(resultCode))
                    Log.Info("DevicePushNotifications", "Google play service unavailable: " + googleApiAvailability.GetErrorString(resultCode));
                else
                {
                    Log.Info("DevicePushNotifications", "Google play service unavailable, this device is not supported");
                }
                return false;
            }
            return true;
        }
    }
}
