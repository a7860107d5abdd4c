using System;

namespace Quadetro.Phone.ServiceLayers.Logging
{
    /// <summary>
    /// Gives the logger for a class; all loggers share one history.
    /// </summary>
    public static class Logging
    {
        public static ILogger Get(Type type)
        {
            return new Logger(type);
        }

        public static ILogger Get<T>()
        {
            return Get(typeof(T));
        }
    }
}
