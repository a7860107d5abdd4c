/*
 * Serializes a collection reschedule request to JSON, hiding the three DateTime properties and
 * sending invariant-culture strings in their place so output doesn't depend on machine culture.
 */
using System;
using System.Globalization;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers
{
    public class RescheduleCollectionRequest
    {
        private const string TimeFormatTemplate = "{0} {1}";
        public string[] CollectionGuidList { get; set; }

        public string Comments { get; set; }

        public string Entity { get; set; }

        public string Reason { get; set; }

        [JsonIgnore]
        public DateTime PickupDate { get; set; }

        [JsonIgnore]
        public DateTime ReadyTime { get; set; }

        [JsonIgnore]
        public DateTime LatestTime { get; set; }

        [JsonProperty(PropertyName = "PickupDate")]
        public string PickupDateFormatted => PickupDate.ToString("yyyy-M-dd", CultureInfo.InvariantCulture);

        [JsonProperty(PropertyName = "ReadyTime")]
        public string ReadyTimeFormatted => string.Format(TimeFormatTemplate, PickupDateFormatted, ReadyTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));

        [JsonProperty(PropertyName = "LatestTime")]
        public string LatestTimeFormatted => string.Format(TimeFormatTemplate, PickupDateFormatted, LatestTime.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
    }
}
