/*
 * Shared chat list logic that loads the filtered message history oldest first and keeps it current
 * from notification and status-change events. It sends text either as a new message or as a reply.
 * Subclasses decide which tasks belong through CanLoadMessage and how a non-reply is sent through
 * SendMessage(string). MessageText and IsBusy together drive CanSendMessage, and IsBusy also
 * decides whether Reply may change ReplyMessage. The view listens to ScrollToBottom and
 * MessageSent.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.Commands;

namespace Quadetro.Phone.Core.ViewModels.Messaging
{
    public abstract class MessagesViewModelBase : ViewModelBase
    {
        private readonly IAnalytics _analytics;
        private readonly IMessageBoxService _messageBoxService;
        private readonly INotificationService _notificationService;
        private readonly ObservableCollection<MessageViewModel> _messageHistory;
        private string _messageText;
        private bool _messageTextHasFocus;

        public event EventHandler ScrollToBottom;
        public event EventHandler MessageSent;

        /// <summary>
        /// This is called from the base constructor, so an override runs before the derived
        /// constructor body and must not depend on fields that body sets.
        /// </summary>
        protected abstract bool CanLoadMessage(CourierTask arg);
        protected abstract Task SendMessage(string text);
        protected IMessagingService MessagingService { get; private set; }


        public ObservableCollection<MessageViewModel> Messages => _messageHistory;
        public MessageViewModel ReplyMessage { get; set; }
        public bool MessageTextHasFocus
        {
            get => _messageTextHasFocus;
            set
            {
                _messageTextHasFocus = value;
                RaisePropertyChanged("MessageTextHasFocus");
            }
        }

        public string MessageText
        {
            get => _messageText;
            set
            {
                _messageText = value;
                RaisePropertyChanged(() => MessageText);
                // CanSendMessage depends on the text, so the view must hear of it on every edit;
                // for example, typing only spaces keeps sending disabled.
                RaisePropertyChanged(() => CanSendMessage);
            }
        }

        private readonly ILogger _logger = Logging.Get(typeof(MessagesViewModelBase));

        public MessagesViewModelBase(IAnalytics analytics, IMessageBoxService messageBoxService,
            IMessagingService messagingService, INotificationService notificationService)
        {
            _analytics = analytics;
            _messageBoxService = messageBoxService;
            MessagingService = messagingService;
            _notificationService = notificationService;
            // Notifications trigger a full history reload, while status changes update or add a
            // single message through UpdateTask.
            _notificationService.NotificationAvailable += NotificationService_NotificationAvailable;
            MessagingService.MessageStatusChange += UpdateTask;

            // The query runs once, when the collection is built from it, and yields messages
            // oldest first.
            var loadedMesages =
                    MessagingService
                        .GetHistory()
                        .Where(CanLoadMessage)
                        .OrderBy(m => m.MessageDetails.CreatedDate)
                        .Select(m => new MessageViewModel(m, Reply)
                        );
            _messageHistory = new ObservableCollection<MessageViewModel>(loadedMesages);
        }

        private void LoadNewMessages()
        {
            // A message counts as new when no existing entry holds the same model object. New ones
            // are appended after the existing entries, so the date order holds only within each
            // batch.
            var newMessages = MessagingService.GetHistory()
                .Where(CanLoadMessage)
                .OrderBy(m => m.MessageDetails.CreatedDate)
                .Where(m => _messageHistory.All(h => h.Model != m))
                .Select(m => new MessageViewModel(m, Reply)
                );

            foreach (var m in newMessages)
            {
                Messages.Add(m);
            }
        }

        private void NotificationService_NotificationAvailable(Notification notification)
        {
            // Both message notification types cause a reload whichever subclass this is, and
            // CanLoadMessage then filters the history.
            if (notification.Type == NotificationType.Message
                || notification.Type == NotificationType.MarketingMessage)
                LoadNewMessages();
        }

        public bool CanSendMessage => !string.IsNullOrWhiteSpace(MessageText) && !IsBusy;

        /// <summary>
        /// A new command object is created on every read of this property.
        /// </summary>
        public ICommand ReplyCommand => new MvxCommand<MessageViewModel>(Reply);

        /// <summary>
        /// Blocked while a send is in flight, because a successful send in SendMessage clears
        /// ReplyMessage and would drop the reply target chosen meanwhile.
        /// </summary>
        public void Reply(MessageViewModel message)
        {
            if (IsBusy)
            {
                _messageBoxService.ShowMessage("", TranslationService.Format("Messages_WaitUntilMessageSent"));
                return;
            }

            MessageTextHasFocus = true;
            ReplyMessage = message;
        }

        public void Reply(CourierTask model)
        {
            // First throws InvalidOperationException when the task is not in Messages, so callers
            // must pass a task this list already shows.
            Reply(Messages.First(m => m.Model == model));
        }
        public void MarkAllAsRead()
        {
            // Both message notification types are marked read, so calling this on either subclass
            // clears notifications of both kinds.
            MessagingService.MarkAllAsRead();
            _notificationService.MarkAsRead(NotificationType.Message);
            _notificationService.MarkAsRead(NotificationType.MarketingMessage);
        }
        /// <summary>
        /// The text and reply target are cleared only after a successful send, so a failed send
        /// keeps them for another try; the error is logged.
        /// </summary>
        public async void SendMessage()
        {
            try
            {
                IsBusy = true;
                RaisePropertyChanged(() => CanSendMessage);

                // With no reply target, the subclass decides how to send; a reply always goes
                // through SendReplyAsync with the target's task.
                if (ReplyMessage == null)
                {
                    await SendMessage(MessageText);
                }
                else
                {
                    await MessagingService.SendReplyAsync(MessageText, ReplyMessage.Model);
                }

                MessageText = string.Empty;
                ReplyMessage = null;
                MessageSent?.Invoke(this, new EventArgs());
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

        private void UpdateTask(CourierTask e)
        {
            // Tasks outside this list's filter are ignored, so each subclass reacts only to its
            // own kind.
            if (CanLoadMessage(e) == false)
                return;

            // Rows are matched by Guid rather than by object, so a different instance of a task
            // with the same Guid still finds its existing row.
            var messageViewModel = Messages.FirstOrDefault(m => m.Model.Guid == e.Guid);
            var autoScroll = true;

            if (e?.MessageDetails != null)
            {
                // When the task carries a modified date the view is not scrolled; only tasks
                // without one raise ScrollToBottom.
                if (e.MessageDetails.ModifiedDate.HasValue)
                {
                    autoScroll = false;
                }
            }

            if (messageViewModel == null)
            {
                messageViewModel = new MessageViewModel(e, Reply);
                Messages.Add(messageViewModel);
            }

            // Update also runs for a row that was just created, using the same task it was built
            // from.
            messageViewModel.Update(e);

            if (autoScroll)
            {
                ScrollToBottom?.Invoke(this, new EventArgs());
            }
        }
    }
}
