/*
 * Represents a counted notification of a given type with optional text data, created through
 * CreateNew factories that always mark it as new.
 */
using System;
namespace Quadetro.Phone.Model
{
    public class Notification
    {
        public NotificationType Type { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Defaults to false on direct construction; only the factories set it to true.
        /// </summary>
        public bool IsNew { get; set; }
        
        public string Data { get; set; }

        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Same as the overload below, timestamped now.
        /// </summary>
        public static Notification CreateNew(NotificationType notificationType, int count)
        {
            // Uses local time from DateTime.Now, not UTC.
            return CreateNew(notificationType, count, DateTime.Now);
        }

        /// <summary>
        /// Sets Type, Count and the given time, with IsNew true; Data stays null.
        /// </summary>
        public static Notification CreateNew(NotificationType notificationType, int count, DateTime time)
        {
            return new Notification
            {
                Type = notificationType,
                IsNew = true,
                Timestamp = time,
                Count = count
            };
        }
        /// <summary>
        /// Same as the overload above, and it also stores Data.
        /// </summary>
        public static Notification CreateNew(NotificationType notificationType, int count,string data, DateTime timestamp)
        {
            return new Notification
            {
                Type = notificationType,
                IsNew = true,
                Timestamp = timestamp,
                Count = count,
                Data = data
            };
        }
    }
}
