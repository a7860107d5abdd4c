/*
 * Presents one Notification as a list row. It shows a localised headline chosen by type and count,
 * an opacity that dims read items, and flags that separate push from pull notification types.
 * Opening a row refreshes its opacity bindings and marks both the pulled and sent types of that
 * category as read through the notification service. It then navigates to the category's screen.
 * The getters read Notification live, so bindings refresh only when UpdateOpacity raises their
 * change notifications.
 */
using System;
using System.Windows.Input;
using Quadetro.Phone.Core.NavigationParameters;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Core.ViewModels.Collection;
using Quadetro.Phone.Core.ViewModels.Deliveries;
using Quadetro.Phone.Core.ViewModels.Messaging;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.Core.ViewModels.Runsheet;
using Quadetro.Phone.Model;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Translation;

namespace Quadetro.Phone.ViewModels.DataTemplate
{
    public class NotificationViewModel : MvxViewModel
    {
        private readonly INotificationService _notificationService;
        private ITranslationService _translationService;
        /// <summary>
        /// Resolved from the IoC container on first access and cached.
        /// </summary>
        private ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());
        private readonly IMvxNavigationService _navigationService;

        public NotificationViewModel(INotificationService notificationService, Notification notification, IMvxNavigationService navigationService)
        {
            _notificationService = notificationService;
            Notification = notification;
            _navigationService = navigationService;
        }

        #region Public Properties

        public Notification Notification { get; private set; }

        public int Count => Notification.Count;
        public DateTime TimeStamp => Notification.Timestamp;
        /// <summary>
        /// New items are fully opaque; read ones are drawn at 0.6.
        /// </summary>
        public decimal Opacity => Notification.IsNew ? 1m : 0.6m;
        public bool IsNew => Notification.IsNew;

        /// <summary>
        /// Push types are the ones sent to the courier, plus the departure runsheet. TaskCancelled
        /// is neither push nor pull, so both flags are false for it.
        /// </summary>
        public bool IsPush =>
                Notification.Type == NotificationType.CollectionSentToCourier
                || Notification.Type == NotificationType.DeliverySentToCourier
                || Notification.Type == NotificationType.MessageSentToCourier
                || Notification.Type == NotificationType.DepartureRunsheetSent;

        public bool IsPull =>
                Notification.Type == NotificationType.CollectionPulledByGateway
                || Notification.Type == NotificationType.DeliveryPulledByGateway
                || Notification.Type == NotificationType.MessagePulledByGateway;

        public string Type
        {
            get
            {
                switch (Notification.Type)
                {
                    case NotificationType.CollectionPulledByGateway:
                        // A count of 0 or 1 uses the singular key and 2 or more the plural; a
                        // count of 3 pulled collections gives Notification_Collections_Pulled.
                        // Runsheet and cancellation have one key each. Any other type throws
                        // NotSupportedException when the text is read.
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Collection_Pulled")
                            : TranslationService.Format("Notification_Collections_Pulled");
                    case NotificationType.CollectionSentToCourier:
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Collection_Sent")
                            : TranslationService.Format("Notification_Collections_Sent");
                    case NotificationType.DeliveryPulledByGateway:
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Delivery_Pulled")
                            : TranslationService.Format("Notification_Deliveries_Pulled");
                    case NotificationType.DeliverySentToCourier:
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Delivery_Sent")
                            : TranslationService.Format("Notification_Deliveries_Sent");
                    case NotificationType.MessagePulledByGateway:
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Message_Pulled")
                            : TranslationService.Format("Notification_Messages_Pulled");
                    case NotificationType.MessageSentToCourier:
                        return Notification.Count <=1
                            ? TranslationService.Format("Notification_Message_Sent")
                            : TranslationService.Format("Notification_Messages_Sent");
                    case NotificationType.DepartureRunsheetSent:
                        return TranslationService.Format("Notification_Runsheet_Sent");
                    case NotificationType.TaskCancelled:
                        return TranslationService.Format("Notification_Task_Cancelled");
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns an empty suffix only for exactly 1; both 0 and 2 give "s".
        /// </summary>
        private static string Pluralise(int p)
        {
            return p == 1 ? string.Empty : "s";
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Only raises notifications; it does not change IsNew itself, which is read from
        /// Notification.
        /// </summary>
        public void UpdateOpacity()
        {
            RaisePropertyChanged(() => Opacity);
            RaisePropertyChanged(() => IsNew);
        }

        #endregion

        /// <summary>
        /// A new command is built on every read, and it starts OpenNotification without awaiting
        /// it.
        /// </summary>
        public ICommand OpenNotificationCommand => new MvxCommand(() => OpenNotification());

        #region COMMAND HELPERS

        /// <summary>
        /// Runs as async void, so the command returns before navigation finishes.
        /// </summary>
        private async void OpenNotification()
        {
            UpdateOpacity();

            // Every category opens its screen, with or without Data (the sync's notifications carry none).
            if (Notification != null)
            {
                // TaskCancelled and any unlisted type match no case: the opacity bindings refresh,
                // but nothing is marked read and no screen opens.
                switch (Notification?.Type)
                {
                    case NotificationType.CollectionSentToCourier:
                    case NotificationType.CollectionPulledByGateway:
                        // Both the pulled and the sent type are marked read whichever was tapped,
                        // so the whole category is cleared before its list opens.
                        _notificationService.MarkAsRead(NotificationType.CollectionPulledByGateway);
                        _notificationService.MarkAsRead(NotificationType.CollectionSentToCourier);
                        await _navigationService.Navigate<CollectionsViewModel>();
                        break;
                    case NotificationType.DeliverySentToCourier:
                    case NotificationType.DeliveryPulledByGateway:
                        _notificationService.MarkAsRead(NotificationType.DeliveryPulledByGateway);
                        _notificationService.MarkAsRead(NotificationType.DeliverySentToCourier);
                        await _navigationService.Navigate<DeliveriesViewModel>();
                        break;
                    case NotificationType.MessagePulledByGateway:
                    case NotificationType.MessageSentToCourier:
                        _notificationService.MarkAsRead(NotificationType.MessagePulledByGateway);
                        _notificationService.MarkAsRead(NotificationType.MessageSentToCourier);
                        await _navigationService.Navigate<MessagingViewModel>();
                        break;
                    case NotificationType.DepartureRunsheetSent:
                        // Marked read before navigating; Notification.Data is passed into
                        // ViewRunsheetParams even when it is null.
                        _notificationService.MarkAsRead(NotificationType.DepartureRunsheetSent);
                        // Only the runsheet notification passes its Data on to the next screen.
                        await _navigationService.Navigate<ViewRunsheetViewModel, object>(new ViewRunsheetViewModel.ViewRunsheetParams(Notification?.Data));
                        break;
                }
            }
        }

        #endregion
    }
}
