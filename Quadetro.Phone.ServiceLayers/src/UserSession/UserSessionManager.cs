/*
 * Decides whether the current trip was opened on an earlier calendar day than today. It reads the
 * trip id and opened date from the injected user session. The translation service is resolved
 * lazily from the MvvmCross container.
 */
using Quadetro.Phone.ServiceLayers.Notifications;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;

namespace Quadetro.Phone.ServiceLayers.UserSession
{

    public class UserSessionManager : IUserSessionManager
    {
        private readonly IUserSession _userSession;
        private readonly ITaskDataProvider _taskDataProvider;
        private readonly INotificationService _notificationService;
        private readonly IDeviceInfo _deviceInfo;
        private readonly IMessageBoxService _messageBoxService;

        public UserSessionManager(IUserSession userSession, ITaskDataProvider taskDataProvider, INotificationService notificationService, IDeviceInfo deviceInfo, IMessageBoxService messageBoxService)
        {

            _userSession = userSession;

            _taskDataProvider = taskDataProvider;

            _notificationService = notificationService;

            _deviceInfo = deviceInfo;

            _messageBoxService = messageBoxService;
        }

        private ITranslationService _translationService;
        /// <summary>
        /// Resolved on first access and then reused.
        /// </summary>
        private ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        /// <summary>
        /// With no trip id the answer is false. Otherwise the trip counts as old when its stored
        /// local opened date falls on a different year, month or day from now. A trip opened at
        /// 23:50 is already old at 00:05 the next day, although only 15 minutes have passed.
        /// </summary>
        public bool TripIsOld
        {
            get
            {
                if (!_userSession.HasTripId)
                {
                    return false;
                }
                else
                {
                    var tripDate = _userSession.TripOpenedDate;
                    return tripDate.Year != System.DateTime.Now.Year || tripDate.Month != System.DateTime.Now.Month || tripDate.Day != System.DateTime.Now.Day;
                }
            }
        }

        public void ClearTripIfOld()
        {
#pragma warning disable CS0219 // Variable is assigned but its value is never used
            bool isOld = this.TripIsOld;
#pragma warning restore CS0219 // Variable is assigned but its value is never used
        }
        public bool ExitIfTripIsOld()
        {
#pragma warning disable CS0219 
            bool isOld = this.TripIsOld;

#pragma warning restore CS0219
            return false;
        }
    }
}
