using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;

namespace Quadetro.Phone.ServiceLayers.Messaging
{
    /// <summary>
    /// Messages are message tasks in the task store. What the courier writes is stored as not
    /// synced and goes to the server with the task push, which a send starts at once.
    /// </summary>
    public class MessagingService : IMessagingService
    {
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly ITaskAutoSync _taskAutoSync;
        private readonly IUserSession _userSession;

        public event Action<CourierTask> MessageStatusChange;

        public MessagingService(ITaskDataProvider taskDataProvider, ITaskAutoSync taskAutoSync, IUserSession userSession)
        {
            _taskDataProvider = taskDataProvider;
            _taskAutoSync = taskAutoSync;
            _userSession = userSession;
        }

        /// <summary>
        /// The reply is written on the message it answers; the modified date is when it was sent.
        /// </summary>
        public Task SendReplyAsync(string messageText, CourierTask response)
        {
            response.MessageDetails.CourierReply = messageText;
            response.MessageDetails.ModifiedDate = DateTime.Now;
            response.MessageDetails.IsRead = true;
            return SendTask(response);
        }

        public Task SendAsync(string messageText, bool isMarketing)
        {
            return SendTask(NewMessage(messageText, isMarketing));
        }

        /// <summary>
        /// The image is kept with the message in the task store, where the message's Image path
        /// points.
        /// </summary>
        public Task SendMarketingAsync(byte[] image)
        {
            var message = NewMessage(null, true);
            _taskDataProvider.StorePhoto(message, image);
            message.MessageDetails.Image = message.PhotoPaths.Last();
            return SendTask(message);
        }

        public IEnumerable<CourierTask> GetHistory()
        {
            return _taskDataProvider.GetAllMessages();
        }

        public int GetUnreadCount()
        {
            return _taskDataProvider.GetAllMessages().Count(m => !m.MessageDetails.IsRead);
        }

        public void MarkAllAsRead()
        {
            foreach (var message in _taskDataProvider.GetAllMessages().Where(m => !m.MessageDetails.IsRead).ToList())
            {
                message.MessageDetails.IsRead = true;
                _taskDataProvider.Store(message);
            }
        }

        private CourierTask NewMessage(string messageText, bool isMarketing)
        {
            return new CourierTask
            {
                Guid = Guid.NewGuid(),
                Type = CourierTaskType.Message,
                UserCreated = true,
                BranchId = _userSession.Branch?.Id ?? 0,
                MessageDetails = new CourierTaskMessageDetails
                {
                    CourierReply = messageText,
                    CreatedBy = _userSession.FullName,
                    CreatedDate = DateTime.Now,
                    IsMarketing = isMarketing,
                    IsRead = true
                }
            };
        }

        /// <summary>
        /// The message shows as pending until the sync has pushed it; a failed sync leaves it for
        /// the next one and reaches the caller.
        /// </summary>
        private async Task SendTask(CourierTask message)
        {
            message.SyncStatus = CourierTaskSyncStatus.NotSynced;
            _taskDataProvider.Store(message);
            MessageStatusChange?.Invoke(message);
            await _taskAutoSync.Sync(false);
            MessageStatusChange?.Invoke(_taskDataProvider.GetTask(message.Guid) ?? message);
        }
    }
}
