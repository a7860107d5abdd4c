/*
 * Payment record whose JsonProperty names fix the keys. The id key fills AreebaId while _id fills
 * Id, so the two identifiers stay distinct. DateCreated is not nullable and stays at its default
 * when absent.
 */
using Newtonsoft.Json;
using System;

namespace Quadetro.Phone.Model.Payment
{
    public class Areeba
    {
        [JsonProperty("awb")]
        public string Awb { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        [JsonProperty("source")]
        public string Source { get; set; }

        [JsonProperty("id")]
        public string AreebaId { get; set; }

        [JsonProperty("date_created")]
        public DateTimeOffset DateCreated { get; set; }

        [JsonProperty("_id")]
        public string Id { get; set; }
    }
}
