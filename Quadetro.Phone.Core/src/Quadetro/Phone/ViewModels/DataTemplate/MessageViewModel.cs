/*
 * Wraps a message-type CourierTask for a chat-style list, exposing the received text and sender,
 * the courier's reply and its times, and an optional image path. The constructor rejects any task
 * that is not a message or has no message details, so the properties read MessageDetails without
 * null checks. Replying is delegated to the action supplied by whoever creates the row. Update
 * swaps in a new task and raises change notifications for the received and sent properties.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Input;
using Quadetro.Phone.Model;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Quadetro.Phone.ServiceLayers.Translation;

namespace Quadetro.Phone.ViewModels.DataTemplate
{
    public sealed class MessageViewModel : MvxViewModel
    {
        private readonly Action<MessageViewModel> _replyClickedAction;
        private ITranslationService _translationService;
        private ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        public MessageViewModel(CourierTask task, Action<MessageViewModel> replyClickedAction)
        {
            // The error text is translated, so the translation service is resolved from IoC during
            // construction when validation fails.
            if (task.Type != CourierTaskType.Message)
                throw new Exception(TranslationService.Format("Messages_TaskTypeMustBeMessage"));

            if (task.MessageDetails == null)
                throw new Exception(TranslationService.Format("Messages_TaskMessageDetailMustHaveValue"));

            Model = task;
            _replyClickedAction = replyClickedAction;
        }

        #region Public Properties

        public CourierTask Model { get; private set; }

        public bool IsReceived => !string.IsNullOrEmpty(Model.MessageDetails.Body);

        public string ReceivedText => Model.MessageDetails.Body;

        public string ReceivedFrom => Model.MessageDetails.CreatedBy;

        public DateTime? ReceivedTime => Model.MessageDetails.CreatedDate;

        /// <summary>
        /// Reply is offered only until CourierReply holds text; once it is non-empty, the message
        /// counts as sent.
        /// </summary>
        public bool CanReply => !IsSent;

        public bool IsSent => !string.IsNullOrEmpty(Model.MessageDetails.CourierReply);

        public string SentText => Model.MessageDetails.CourierReply;

        /// <summary>
        /// This is separate from IsSent: HasSent means the task reached Synced, while IsSent only
        /// means reply text is stored on the model.
        /// </summary>
        public bool HasSent => Model.SyncStatus == CourierTaskSyncStatus.Synced;

        public DateTime? SentTime => Model.MessageDetails.ModifiedDate;

        public ICommand ReplyCommand
        {
            // The command parameter is ignored; it always replies through this row.
            get { return new MvxCommand<MessageViewModel>((sender) => { Reply(); }); }
        }

        public bool IsImage => Model.MessageDetails.Image != null;

        public string ImagePath => Model.MessageDetails.Image;

        #endregion

        #region Public Methods

        public void Reply()
        {
            _replyClickedAction?.Invoke(this);
        }

        internal void Update(CourierTask e)
        {
            Model = e;
            RaisePropertyChanged(() => IsReceived);
            RaisePropertyChanged(() => ReceivedText);
            RaisePropertyChanged(() => ReceivedFrom);
            RaisePropertyChanged(() => ReceivedTime);
            RaisePropertyChanged(() => CanReply);
            RaisePropertyChanged(() => IsSent);
            RaisePropertyChanged(() => SentText);
            RaisePropertyChanged(() => HasSent);
            RaisePropertyChanged(() => SentTime);
        }

        #endregion
    }
}
