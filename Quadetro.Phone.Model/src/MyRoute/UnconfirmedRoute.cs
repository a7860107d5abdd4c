/*
 * Holds a not-yet-confirmed route in three orderings (unordered, scan order and optimized), plus a
 * list of Timeline time slots.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.MyRoute
{
    public class UnconfirmedRoute
    {
        public List<CourierTask> UnorderedTasks { get; set; }
        public List<CourierTask> ScanOrderRoute { get; set; }
        public List<CourierTask> OptimizedRoute { get; set; }
        public List<Timeline> TimeSlots { get; set; }
    }
}
