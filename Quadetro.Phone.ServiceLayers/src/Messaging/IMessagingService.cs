/*
 * Contract for courier messaging: task-linked replies, plain or marketing messages, marketing
 * images, message history, unread counts and marking all as read. MessageStatusChange carries the
 * affected CourierTask.
 */
using Quadetro.Phone.Model;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.Messaging
{
    public interface IMessagingService
    {
        Task SendReplyAsync(string messageText, CourierTask response);
        Task SendAsync(string messageText, bool isMarketing);
        Task SendMarketingAsync(byte[] image);
        IEnumerable<CourierTask> GetHistory();
        event Action<CourierTask> MessageStatusChange;
        int GetUnreadCount();
        void MarkAllAsRead();
    }
}
