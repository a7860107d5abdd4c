/*
 * Data holder for an uncollected reason: a code, its comments, and whether it is a rescheduling
 * reason.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.Settings
{
    public class UncollectedReason
    {
        public string Code { get; set; }
        public List<Comment> Comments { get; set; }
        public bool ReschedulingReason { get; set; }
    }
}
