/*
 * String and date helpers: count one character in a string, and read the local wall-clock time
 * stamped with a zero offset.
 */
using System;

namespace Quadetro.Phone.ServiceLayers
{
    internal static class ExtensionMethods
    {
        internal static int Count(this string source, char charToCount)
        {
            int result = 0;
            // Null or empty input returns zero instead of throwing.
            if (string.IsNullOrEmpty(source)) return result;

            for (int i = 0; i < source.Length; i++)
            {
                if (source[i] == charToCount)
                {
                    result++;
                }
            }

            return result;
        }
        internal static DateTimeOffset GetCurrentDateTimeWithoutOffset(this DateTimeOffset dateTime)
        {
            var now = DateTime.Now;

            // Seconds are truncated and the offset is forced to zero, so local 14:30:15.7 at
            // +02:00 becomes 14:30:15 +00:00.
            return new DateTimeOffset(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second, new TimeSpan(0, 0, 0));
        }
    }
}
