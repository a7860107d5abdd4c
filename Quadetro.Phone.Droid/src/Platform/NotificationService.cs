/*
 * Platform side of the notification service: in-app messages become one Android notification on a
 * single channel, reposted under the same id so each replaces the last; clearing removes all of
 * the app's notifications, and sync events go to analytics.
 */
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;

namespace Quadetro.Phone.Droid.Platform
{
    /// <summary>
    /// Shows the app's messages as one Android notification, each new message replacing the last.
    /// </summary>
    public class NotificationService : NotificationServiceBase
    {
        private const string ChannelId = "quadetro_messages";
        /// <summary>
        /// Notify with an id already shown replaces that notification instead of adding another.
        /// </summary>
        private const int InAppNotificationId = 1;

        private readonly IAnalytics _analytics;

        public NotificationService(IAnalytics analytics)
        {
            _analytics = analytics;
        }

        private static NotificationManager NotificationManager => (NotificationManager)Application.Context.GetSystemService(Context.NotificationService);

        public override void DisplayInAppNotification(string message)
        {
            var context = Application.Context;
            // From Android 8 a notification needs a channel; creating an existing one changes nothing.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
            {
                NotificationManager.CreateNotificationChannel(new NotificationChannel(ChannelId, "Quadetro e-Courier", NotificationImportance.Default));
            }

            // BigTextStyle lets a long message expand beyond the single line of content text, and
            // auto-cancel removes the notification once it is tapped.
            var notification = new NotificationCompat.Builder(context, ChannelId)
                .SetSmallIcon(Resource.Drawable.icon)
                .SetContentText(message)
                .SetStyle(new NotificationCompat.BigTextStyle().BigText(message))
                .SetAutoCancel(true)
                .Build();
            NotificationManager.Notify(InAppNotificationId, notification);
        }

        public override void ClearNotifications()
        {
            // CancelAll removes every notification this app posted, not only the in-app one.
            NotificationManager.CancelAll();
        }

        public override void AnalyticsSyncEvent()
        {
            _analytics.TrackFeature("task.sync");
        }
    }
}
