/*
 * Keeps a list of notification items in step with the notification service. The constructor
 * subscribes to the service's two events and then builds the list once. ReloadNotifications
 * replaces the whole list and raises a change for it. A change to a single notification only
 * refreshes the opacity of its matching item.
 */
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Sync;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService;
using Quadetro.Phone.ViewModels.DataTemplate;
using MvvmCross.Navigation;

namespace Quadetro.Phone.Core.ViewModels
{
    /// <summary>
    /// The notification history, newest first, shown in the notifications popup of the hub screens.
    /// </summary>
    public class NotificationsViewModel : NavigationViewModelBase
    {
        private readonly INotificationService _notificationService;
        private readonly IMvxNavigationService _navigationService;

        public NotificationsViewModel(IAsyncWebService asyncWebService, ISettingsProvider settingsProvider,
            IUserSession userSession, IMessageBoxService messageBoxService, ITaskAutoSync taskAutoSync,
            ITaskDataProvider taskDataProvider, INotificationService notificationService, ILocationTracker locationTracker,
            IUserSessionManager userSessionManager, IUnhandledExceptionLogger unhandledExceptionLogger, IMvxNavigationService navigationService)
            : base(asyncWebService, settingsProvider, userSession, messageBoxService, taskAutoSync, taskDataProvider, notificationService, locationTracker, userSessionManager, unhandledExceptionLogger, navigationService)
        {
            _notificationService = notificationService;
            _navigationService = navigationService;

            // New or cleared history rebuilds the list; a read mark only dims the item it touches.
            _notificationService.HistoryChanged += ReloadNotifications;
            _notificationService.NotificationChanged += NotificationService_NotificationChanged;

            // Builds the list once here so the popup has the current history before any event
            // arrives.
            ReloadNotifications();
        }

        /// <summary>
        /// Replaced as a whole on each reload and never changed in place, so the view follows the
        /// property change rather than any collection change.
        /// </summary>
        public List<NotificationViewModel> Notifications { get; private set; }

        public void ReloadNotifications()
        {
            // Each rebuild makes new item view models, so the view rebinds every item. For
            // example, timestamps 09:00, 11:00 and 10:00 come out as 11:00, 10:00, 09:00.
            Notifications = _notificationService.History
                .ToList()
                .OrderByDescending(n => n.Timestamp)
                .Select(n => new NotificationViewModel(_notificationService, n, _navigationService))
                .ToList();
            RaisePropertyChanged(() => Notifications);
        }

        private void NotificationService_NotificationChanged(Notification notification)
        {
            // A notification that is not in the list finds no item and changes nothing. An event
            // that fires after the subscription but before the first load finds Notifications null
            // and also does nothing.
            Notifications?.FirstOrDefault(n => n.Notification == notification)?.UpdateOpacity();
        }
    }
}
