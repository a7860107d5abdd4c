/*
 * Compares the device clock with two references: the settings provider's UTC-with-offset time and
 * a time reported by the server. A gap of more than five minutes in either check produces a
 * translated title and message, which go to the abstract HandleTimeOffset. Both shown subclasses
 * show an error dialog, open the device date and time settings and then throw
 * ServerDateValidationException marked Handled. The first failing check therefore ends
 * ValidateServerDate, and the second check is not reached. Nothing is checked when the provider
 * reports it cannot give the UTC-with-offset time.
 */
using System;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.Platform;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.Translation;
using MvvmCross;

namespace Quadetro.Phone.ServiceLayers.Validator
{
    public abstract class ServerDateValidation : IServerDateValidation
    {
        private ITranslationService _translationService;
        private readonly ISettingsProvider _settingsProvider;
        private ITranslationService TranslationService => _translationService ?? (_translationService = Mvx.IoCProvider.Resolve<ITranslationService>());

        /// <summary>
        /// Internal, so only types in this assembly can derive.
        /// </summary>
        internal ServerDateValidation(ISettingsProvider settingsProvider)
        {
            _settingsProvider = settingsProvider;
        }

        public async Task ValidateServerDate(DateTimeOffset serverTime)
        {
            if (_settingsProvider.CanGetUtcTimeWithOffset)
            {
                var timeOffset = _settingsProvider.GetUtcTimeOffset();
                // Local device time minus the provider's time. Device at 10:00 and provider at
                // 10:07 gives -7 minutes, and the absolute value 7 is over 5, so the time-zone
                // dialog is raised.
                var timeDifference = DateTime.Now - _settingsProvider.GetUtcTimeWithOffset();

                if (Math.Abs(timeDifference.TotalMinutes) > 5)
                {
                    await HandleTimeOffset(TranslationService.Format("Messages_IncorrectTimeZone"),
                        TranslationService.Format("Messages_IncorrectTimeZoneContent", new object[] { (timeOffset > 0 ? "+" : "") + timeOffset.ToString() }));
                }

                // Normalised to UTC before being compared with DateTimeOffset.UtcNow, so a server
                // time given with any offset is compared correctly.
                var utcServerTime = serverTime.ToUniversalTime();

                // A server time of 12:00 UTC against a device UtcNow of 12:06 is 6 minutes apart,
                // which triggers the date-time dialog.
                if (Math.Abs((DateTimeOffset.UtcNow - utcServerTime).TotalMinutes) > 5)
                {
                    // The server's UTC time is shifted by the configured offset hours, so the
                    // message shows the date as MM.dd.yyyy and the time of day in that zone.
                    var serverLocalTime = utcServerTime.AddHours(timeOffset);
                    await HandleTimeOffset(TranslationService.Format("Messages_IncorrectDateTime"),
                        TranslationService.Format("Messages_IncorrectDateTimeContent", new object[] { serverLocalTime.Date.ToString("MM.dd.yyyy"), serverLocalTime.TimeOfDay }));
                }
            }
        }

        /// <summary>
        /// Picks the largest unit whose absolute size is at least 1. For example, 90 minutes gives
        /// "+1.5 hours", -54 hours gives "-2.3 days" and 0 gives "0 minutes". Only positive values
        /// get "+", while negatives keep the minus sign of the number.
        /// </summary>
        private string GenerateTimeDifferenceString(TimeSpan timeDifference)
        {
            if (Math.Abs(timeDifference.TotalDays) >= 1)
            {
                return (timeDifference.TotalDays > 0 ? "+" : String.Empty) + Math.Round(timeDifference.TotalDays, 1).ToString() + " days";
            }

            if (Math.Abs(timeDifference.TotalHours) >= 1)
            {
                return (timeDifference.TotalHours > 0 ? "+" : String.Empty) + Math.Round(timeDifference.TotalHours, 1).ToString() + " hours";
            }

            return (timeDifference.TotalMinutes > 0 ? "+" : String.Empty) + Math.Round(timeDifference.TotalMinutes, 0).ToString() + " minutes";
        }

        /// <summary>
        /// Receives the translated title and message. Whatever it throws propagates out of
        /// ValidateServerDate.
        /// </summary>
        public abstract Task HandleTimeOffset(string title, string message);
    }

    public class ServerDateValidationMessageBox : ServerDateValidation
    {
        public ServerDateValidationMessageBox(ISettingsProvider settingsProvider) : base(settingsProvider)
        { }

        /// <summary>
        /// The dialog is awaited before the settings screen opens. The exception is thrown after
        /// both, flagged Handled since the user has already been shown the message.
        /// </summary>
        public override async Task HandleTimeOffset(string title, string message)
        {
            await Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowErrorAsync(title, message,
                Mvx.IoCProvider.Resolve<ITranslationService>().Format("Messages_GotoDateTime"), null);
            Mvx.IoCProvider.Resolve<IPhoneServices>().OpenDateTimeSettings();
            throw new ServerDateValidationException(message) { Handled = true };
        }
    }

    public class ServerDateValidationThrowException : ServerDateValidation
    {

        public ServerDateValidationThrowException(ISettingsProvider settingsProvider) : base(settingsProvider)
        { }

        /// <summary>
        /// Same sequence as the message-box variant: await the dialog, open date and time settings,
        /// then throw a handled ServerDateValidationException.
        /// </summary>
        public override async Task HandleTimeOffset(string title, string message)
        {
            await Mvx.IoCProvider.Resolve<IMessageBoxService>().ShowErrorAsync(title, message,
                Mvx.IoCProvider.Resolve<ITranslationService>().Format("Messages_GotoDateTime"), null);
            Mvx.IoCProvider.Resolve<IPhoneServices>().OpenDateTimeSettings();
            throw new ServerDateValidationException(message) { Handled = true };
        }
    }
}
