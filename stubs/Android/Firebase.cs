// Stand-in of Firebase (Analytics, Iid, Messaging, Crashlytics; Android host not available here): events go to the debug trace, no token is issued.
using Android.Content;
using Android.OS;

namespace Firebase.Analytics
{
    public sealed class FirebaseAnalytics : Java.Lang.Object
    {
        public static FirebaseAnalytics GetInstance(Context context) => new FirebaseAnalytics();

        public void LogEvent(string name, Bundle parameters) => Android.Util.Log.Debug("FA", name + (parameters == null ? "" : " " + string.Join(",", parameters.KeySet())));
    }
}

namespace Firebase.Iid
{
    /// <summary>No messaging service here, so no token.</summary>
    public sealed class FirebaseInstanceId : Java.Lang.Object
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();
        public string Token => null;
    }
}

namespace Firebase.Messaging
{
    public sealed class FirebaseMessaging : Java.Lang.Object
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic)
        {
        }

        public void UnsubscribeFromTopic(string topic)
        {
        }
    }

    /// <summary>The app's receiver of Firebase messages; <see cref="Deliver"/> plays Google Play services handing one in.</summary>
    public abstract class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message)
        {
        }

        public static void Deliver(RemoteMessage message)
        {
            var type = System.Linq.Enumerable.First(Android.App.Application.AppAssembly.GetTypes(), t => typeof(FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract);
            ((FirebaseMessagingService)Android.App.StandInHost.ServiceOf(type)).OnMessageReceived(message);
        }
    }

    public sealed class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(System.Collections.Generic.IDictionary<string, string> data)
        {
            Data = data;
        }

        public System.Collections.Generic.IDictionary<string, string> Data { get; }
    }
}

namespace Firebase.Crashlytics
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
