/*
 * Data holder for one courier task message: its text, reply, author, image, read and marketing
 * flags, and optional dates.
 */
using System;

namespace Quadetro.Phone.Model
{
    public class CourierTaskMessageDetails
    {
        public string Body { get; set; }
        public string CourierReply { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedDate { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public string Image { get; set; }
        public bool IsMarketing { get; set; }
        public bool IsRead { get; set; }
    }
}
