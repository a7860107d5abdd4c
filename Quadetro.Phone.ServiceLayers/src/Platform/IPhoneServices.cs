/*
 * Phone actions: calls, SMS, navigation for a CourierTask, opening date-time settings, restarting,
 * reading call logs and SMS, and printing bytes through a paired printer.
 */
using System.Collections.Generic;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IPhoneServices
    {
        void CallPhone(string phoneNumber, string displayName, string displayPhone, bool hasCallCenter);

        void SendSms(string phoneNumber);

        /// <summary>
        /// Longitude is passed before latitude, both as strings. IAsyncWebService.OptimizeTasks
        /// takes the reverse order, as doubles.
        /// </summary>
        void StartNavigation(string longitude, string latitude, CourierTask courierTask);

        void OpenDateTimeSettings();
        void RestartApp();

        List<Model.Profile.CallLog> GetAllCallLogs();

        Model.Profile.CallLog GetSpacificCallLog(string mobileNumber);

        List<Model.Profile.Sms> getAllSms();

        void PrintFile(byte[] file);
        bool IsPrinterPaired();
        bool OpenPrinterSocket();
        void ClosePrinterSocket();
    }
}
