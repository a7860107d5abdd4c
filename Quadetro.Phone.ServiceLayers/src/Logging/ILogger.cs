using System;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    /// <summary>
    /// Logging contract with sync and async variants; formatParams are applied to message as format
    /// arguments.
    /// </summary>
    public interface ILogger
    {
        void Log(string message, LogLevel level, params object[] formatParams);
        void LogException(string message, Exception exception, bool logStackTrace, LogLevel level, params object[] formatParams);
        Task LogAsync(string message, LogLevel level, params object[] formatParams);
        Task LogExceptionAsync(string message, Exception exception, bool logStackTrace, LogLevel level, params object[] formatParams);

        LogLevel Level { get; set; }
        Type[] ClassFilter { get; set; }
        Task<string> GetHistory();
    }

    /// <summary>
    /// Ordered by severity, from Debug lowest to Critical highest; Warn follows them so the others
    /// keep their numbers.
    /// </summary>
    public enum LogLevel
    {
        Debug,
        Message,
        Error,
        Critical,
        Warn
    }
}
