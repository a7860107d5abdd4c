/*
 * Adapts the MvvmCross logging interface to Android's device log: every level counts as enabled,
 * and each message is built, joined with any exception, and written at the Android priority that
 * matches its level.
 */
using System;
using MvvmCross.Logging;

namespace Quadetro.Phone.Droid
{
    /// <summary>
    /// Writes the framework's log to the device log under the tag "Quadetro".
    /// </summary>
    public class DebugTrace : IMvxLog
    {
        private const string Tag = "Quadetro";

        public bool IsLogLevelEnabled(MvxLogLevel logLevel)
        {
            return true;
        }

        public bool Log(MvxLogLevel logLevel, Func<string> messageFunc, Exception exception = null, params object[] formatParameters)
        {
            // A call without a message only asks whether the level is enabled.
            if (messageFunc == null)
            {
                return IsLogLevelEnabled(logLevel);
            }

            // Formatting runs only when parameters are given, so a message holding literal braces
            // and no parameters is written as is rather than passed to string.Format.
            var message = formatParameters.Length > 0 ? string.Format(messageFunc(), formatParameters) : messageFunc();
            if (exception != null)
            {
                message += Environment.NewLine + exception;
            }

            switch (logLevel)
            {
                case MvxLogLevel.Trace:
                case MvxLogLevel.Debug:
                    Android.Util.Log.Debug(Tag, message);
                    break;
                case MvxLogLevel.Info:
                    Android.Util.Log.Info(Tag, message);
                    break;
                case MvxLogLevel.Warn:
                    Android.Util.Log.Warn(Tag, message);
                    break;
                // Error, Fatal and any other level fall through to the error priority.
                default:
                    Android.Util.Log.Error(Tag, message);
                    break;
            }
            return true;
        }
    }
}
