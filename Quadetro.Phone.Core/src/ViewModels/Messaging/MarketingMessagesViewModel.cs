/*
 * Marketing-only chat list built on the shared message base. Its filter admits only tasks flagged
 * as marketing, plain text sends go through MessagingService.SendAsync, and images go out through
 * SendMarketingAsync.
 */
using System;
using System.Threading.Tasks;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using MvvmCross.Commands;

namespace Quadetro.Phone.Core.ViewModels.Messaging
{
    public class MarketingMessagesViewModel : MessagesViewModelBase
    {
        private readonly IAnalytics _analytics;
        private readonly ILogger _logger = Logging.Get(typeof(MarketingMessagesViewModel));

        public MarketingMessagesViewModel(IAnalytics analytics, IMessageBoxService messageBoxService, IMessagingService messagingService,
            INotificationService notificationService) : base(analytics, messageBoxService, messagingService, notificationService)
        {
            _analytics = analytics;
        }

        /// <summary>
        /// The base class applies this filter to the initial history, to notification-driven
        /// reloads and to status updates, so it decides which tasks this list ever shows.
        /// </summary>
        protected override bool CanLoadMessage(Model.CourierTask arg)
        {
            return arg.MessageDetails.IsMarketing;
        }

        protected override async Task SendMessage(string text)
        {
            await MessagingService.SendAsync(MessageText, true);
        }

        /// <summary>
        /// Raising CanSendMessage around the busy flag keeps the send button disabled while the
        /// image upload runs. Because the method is async void, failures are caught and logged here
        /// rather than returned to the caller.
        /// </summary>
        public async void SendImage(byte[] imageBytes)
        {
            try
            {
                IsBusy = true;
                RaisePropertyChanged(() => CanSendMessage);

                if (ReplyMessage == null)
                {
                    await MessagingService.SendMarketingAsync(imageBytes);
                }

                _analytics.TrackFeature("message.send");
            }
            catch (Exception e)
            {
                _logger.LogException("Error sending message", e, false, LogLevel.Warn);
            }
            finally
            {
                IsBusy = false;
                RaisePropertyChanged(() => CanSendMessage);
            }
        }
    }
}
