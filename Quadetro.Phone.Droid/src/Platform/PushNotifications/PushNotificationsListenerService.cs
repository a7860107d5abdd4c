using Android.App;
using Firebase.Messaging;
using MvvmCross;
using Quadetro.Phone.ServiceLayers.PushNotifications;

namespace Quadetro.Phone.Droid.Platform.PushNotifications
{
    /// <summary>
    /// Receives the pushes sent to the token RegistrationIntentService registered, as data messages
    /// with "title", "message" and "payload", and hands them to the push notifications service, whose
    /// listener the main panorama registers.
    /// </summary>
    [Service(Exported = false)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class PushNotificationsListenerService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            message.Data.TryGetValue("title", out var title);
            message.Data.TryGetValue("message", out var text);
            message.Data.TryGetValue("payload", out var payload);
            Mvx.IoCProvider.Resolve<IPushNotificationsService>().OnNotifcationReceived(title, text, payload);
        }
    }
}
