/*
 * Carries the reschedule input for one courier task: comments, reason code, and the new pickup,
 * ready and latest times.
 */
using System;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers
{
    public class RescheduledCollection
    {
        public CourierTask CourierTask { get; set; }
        public string Comments { get; set; }
        public string UncollectedReasonCode { get; set; }
        public DateTime PickupDate { get; set; }
        public DateTime ReadyTime { get; set; }
        public DateTime LatestTime { get; set; }
    }
}
