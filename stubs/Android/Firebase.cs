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
}

namespace Firebase.Crashlytics
{
    // Imported by the app; no type of it is used.
    internal static class NamespaceAnchor
    {
    }
}
