using System;
using Android.App;
using Android.Content;
using Android.Util;
using Quadetro.Phone.ServiceLayers.PushNotifications;
using Quadetro.Phone.ServiceLayers.UserSession;
using Firebase.Iid;
using Firebase.Messaging;
using MvvmCross;
using PubNubMessaging.Core;

namespace Quadetro.Phone.Droid.Platform.PushNotifications
{
    /// <summary>
    /// Registers this device's Firebase token for push on the courier's PubNub channel and joins
    /// the "global" topic; DevicePushNotifications.Unregister undoes both.
    /// </summary>
    [Service(Exported = false)]
    public class RegistrationIntentService : IntentService
    {
        public RegistrationIntentService() : base("RegistrationIntentService")
        {
        }

        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                // Firebase has not issued a token yet: there is nothing to register.
                string deviceToken = FirebaseInstanceId.Instance.Token;
                if (string.IsNullOrEmpty(deviceToken))
                {
                    return;
                }

                string userName = Mvx.IoCProvider.Resolve<IUserSession>().UserName;
                Pubnub pubnub = Mvx.IoCProvider.Resolve<IPushNotificationsService>().PubnubInstance;
                pubnub.RegisterDeviceForPush(userName, PushTypeService.GCM, deviceToken, null, null);
                FirebaseMessaging.Instance.SubscribeToTopic("global");
            }
            catch (Exception ex)
            {
                Log.Debug("RegistrationIntentService", "Error when register: " + ex);
            }
        }
    }
}
