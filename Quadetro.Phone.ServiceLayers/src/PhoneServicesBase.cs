/*
 * Base for platform phone services. Concrete subclasses supply calls, SMS, call logs, date
 * settings, app restart and printer socket handling. Only navigation start is shared here, and it
 * reports to the injected task data provider.
 */
using System.Collections.Generic;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Profile;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.TaskData;

namespace Quadetro.Phone.ServiceLayers
{
    public abstract class PhoneServicesBase : IPhoneServices
    {
        private readonly ITaskDataProvider _taskDataProvider;

        public PhoneServicesBase(ITaskDataProvider taskDataProvider)
        {
            _taskDataProvider = taskDataProvider;
        }

        /// <summary>
        /// The coordinates are not used here. The base only tells the task provider that navigation
        /// began, so an override that skips calling base also skips that record.
        /// </summary>
        public virtual void StartNavigation(string longitude, string latitude, CourierTask courierTask)
        {
           
            // With a null task, nothing is recorded.
            if (courierTask != null)
            {
                _taskDataProvider.NavigationStarted(courierTask);
            }
        }

        public abstract void CallPhone(string phoneNumber, string displayName, string displayPhone, bool hasCallCenter);
        public abstract void SendSms(string phoneNumber);
        public abstract void OpenDateTimeSettings();
        public abstract void RestartApp();
        public abstract List<CallLog> GetAllCallLogs();
        public abstract CallLog GetSpacificCallLog(string mobileNumber);
        public abstract List<Sms> getAllSms();
        public abstract void PrintFile(byte[] file);
        public abstract bool IsPrinterPaired();
        public abstract bool OpenPrinterSocket();
        public abstract void ClosePrinterSocket();
    }
}
