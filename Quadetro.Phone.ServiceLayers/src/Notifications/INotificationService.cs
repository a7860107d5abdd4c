/*
 * Contract for in-app notifications. Notify accepts one or more notifications, History exposes
 * past ones, and events announce history changes, status changes, and single or batched arrivals.
 * Callers can also clear history, mark a type as read, show an in-app message or raise an
 * analytics sync event.
 */
using System;
using System.Collections.Generic;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Notifications
{
    public interface INotificationService
    {
        void Notify(params Notification[] notification);
        IEnumerable<Notification> History { get; }

        event Action HistoryChanged;
        event Action<Notification> NotificationChanged;
        event Action<Notification> NotificationAvailable;
        event Action<Notification[]> NotificationsAvailable;

        void ClearHistory();
        void MarkAsRead(NotificationType notificationType);
        void DisplayInAppNotification(string message);
        void ClearNotifications();
        void AnalyticsSyncEvent();
    }
}
