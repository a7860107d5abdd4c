/*
 * Courier reply to a message, identified by an optional GUID. It also carries status, subject,
 * email flag and creator details.
 */
namespace Quadetro.Phone.Model
{
    using System;

    public sealed class TaskMessageUpdateDocument
    {
        public Guid? MessageGuid { get; set; }

        public string Status { get; set; }

        public string Subject { get; set; }

        public string CourierReply { get; set; }

        public bool NotifyOnEmail { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedDate { get; set; }
    }
}
