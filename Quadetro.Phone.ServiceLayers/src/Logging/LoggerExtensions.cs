using System;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    /// <summary>
    /// The short call forms: LogAsync at Message level, LogException at Error level with the
    /// stack trace.
    /// </summary>
    public static class LoggerExtensions
    {
        public static Task LogAsync(this ILogger logger, string message, params object[] formatParams)
        {
            return logger.LogAsync(message, LogLevel.Message, formatParams);
        }

        public static void LogException(this ILogger logger, string message, Exception exception, bool logStackTrace = true, LogLevel level = LogLevel.Error)
        {
            logger.LogException(message, exception, logStackTrace, level);
        }
    }
}
