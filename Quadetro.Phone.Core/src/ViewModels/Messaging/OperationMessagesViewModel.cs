/*
 * Specializes the shared messages view model so that tasks flagged as marketing are not loaded and
 * outgoing text goes through the messaging service handed to the base class.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using System;
using System.Threading.Tasks;

namespace Quadetro.Phone.Core.ViewModels.Messaging
{
    public class OperationMessagesViewModel : MessagesViewModelBase
    {
        public OperationMessagesViewModel(IAnalytics analytics, IMessageBoxService messageBoxService, IMessagingService messagingService, INotificationService notificationService) : base(analytics, messageBoxService, messagingService, notificationService)
        {
        }

        /// <summary>
        /// Returns false for any task whose message details are flagged as marketing, so only
        /// non-marketing tasks pass this filter.
        /// </summary>
        protected override bool CanLoadMessage(CourierTask arg)
        {
            return !arg.MessageDetails.IsMarketing;
        }
        protected override async Task SendMessage(string text)
        {
            // Sends the current MessageText property value, with false as the second argument.
            await MessagingService.SendAsync(MessageText, false);
        }
    }
}
