/*
 * Filters, formats and records log lines. Each call is checked against the logger's minimum level
 * and its optional class filter. A line that passes is stamped with the time, level and class
 * name, written to the debug output, and appended to a static queue that every Logger instance
 * shares. The async and exception forms all end in Log, and GetHistory joins the queue into one
 * text.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    /// <summary>
    /// Writes formatted lines to the debug output and keeps the latest ones as the history shared
    /// by all loggers.
    /// </summary>
    internal class Logger : ILogger
    {
        /// <summary>
        /// Cap on the shared queue: once the count goes past it, the oldest line is dropped.
        /// </summary>
        private const int HistorySize = 1000;

        /// <summary>
        /// Static, so lines from every logger land in one queue; each access locks it.
        /// </summary>
        private static readonly Queue<string> History = new Queue<string>();

        private readonly Type _type;

        public Logger(Type type)
        {
            _type = type;
        }

        public LogLevel Level { get; set; }

        /// <summary>
        /// When set, only the listed classes log.
        /// </summary>
        public Type[] ClassFilter { get; set; }

        public void Log(string message, LogLevel level, params object[] formatParams)
        {
            // A filter set to an empty array silences this logger entirely.
            if (level < Level || (ClassFilter != null && !ClassFilter.Contains(_type)))
            {
                return;
            }

            // Formatting runs only when arguments are given, so a message with literal braces and
            // no arguments is written unchanged.
            var text = formatParams?.Length > 0 ? string.Format(message, formatParams) : message;
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {_type.Name}: {text}";
            Debug.WriteLine(line);
            lock (History)
            {
                History.Enqueue(line);
                if (History.Count > HistorySize)
                {
                    History.Dequeue();
                }
            }
        }

        public void LogException(string message, Exception exception, bool logStackTrace, LogLevel level, params object[] formatParams)
        {
            Log(message + ": " + exception.Message + (logStackTrace ? Environment.NewLine + exception.StackTrace : string.Empty), level, formatParams);
        }

        public Task LogAsync(string message, LogLevel level, params object[] formatParams)
        {
            Log(message, level, formatParams);
            return Task.CompletedTask;
        }

        public Task LogExceptionAsync(string message, Exception exception, bool logStackTrace, LogLevel level, params object[] formatParams)
        {
            LogException(message, exception, logStackTrace, level, formatParams);
            return Task.CompletedTask;
        }

        public Task<string> GetHistory()
        {
            lock (History)
            {
                return Task.FromResult(string.Join(Environment.NewLine, History));
            }
        }
    }
}
