/*
 * Body that lists task Guids with one time slot id and comments, written under camel-case
 * JsonProperty keys.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class TasksWithNewTimeSlot
    {
        [JsonProperty("taskGuidList")]
        public List<Guid> TaskGuidList { get; set; }

        [JsonProperty("timeSlotId")]
        public long TimeSlotId { get; set; }

        [JsonProperty("comments")]
        public string Comments { get; set; }
    }
}
