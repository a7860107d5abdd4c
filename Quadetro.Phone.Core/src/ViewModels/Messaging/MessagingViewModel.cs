/*
 * Top-level messaging screen that bundles three child lists: MarketingMessages, OperationMessages
 * and Notifications. The constructor hands the shared services straight to each child. As a
 * result, both message lists subscribe to the same messaging and notification services while each
 * keeps its own filtered history. On devices other than tablets, every message is marked read as
 * soon as the screen is built.
 */
using Quadetro.Phone.Core.ViewModelsCore;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Messaging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.Core.ViewModels.MyRoute;
using Quadetro.Phone.ServiceLayers.MyRoute;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.ViewModels.Messaging
{
    public class MessagingViewModel : NavigationViewModelBase
    {
        private readonly IMvxNavigationService _navigationService;

        public MessagingViewModel(IAsyncWebService asyncWebService, ISettingsProvider settingsProvider, IUserSession userSession,
            ITaskAutoSync taskAutoSync, ITaskDataProvider taskDataProvider, IDeviceInfo deviceInfo,
            INotificationService notificationService,
            IMessageBoxService messageBoxService, IAnalytics analytics, ILocationTracker locationTracker,
            IUserSessionManager userSessionManager, IMessagingService messagingService,
             IUnhandledExceptionLogger unhandledExceptionLogger,
            IMvxNavigationService navigationService)
            :base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _navigationService = navigationService;

            // Marking read happens before the child lists are created, and so before they load
            // their history in their own constructors.
            if (deviceInfo.DeviceType != DeviceType.Tablet)
            {
                messagingService.MarkAllAsRead();
            }

            MarketingMessages = new MarketingMessagesViewModel(analytics, messageBoxService, messagingService, notificationService);
            OperationMessages = new OperationMessagesViewModel(analytics, messageBoxService, messagingService, notificationService);
            // Notifications gets the same dependency set that this class passes to its own base
            // constructor.
            Notifications = new NotificationsViewModel(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, _navigationService);
        }

        public MarketingMessagesViewModel MarketingMessages { get; }
        public OperationMessagesViewModel OperationMessages { get; }
        /// <summary>
        /// The private setter would allow reassignment within this class, but only the constructor
        /// sets it.
        /// </summary>
        public NotificationsViewModel Notifications { get; private set; }

    }
}
