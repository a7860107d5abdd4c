/*
 * Profiling reply mapped through JsonProperty attributes to camel-case keys. CompanyId is a long
 * here, while ShipmentProfilingRequest carries it as a string. Bool flags read as false and
 * strings as null when their keys are missing from the reply.
 */
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class ShipmentProfilingResponse
    {
        [JsonProperty("awb")]
        public string Awb { get; set; }

        [JsonProperty("companyId")]
        public long CompanyId { get; set; }

        [JsonProperty("validate")]
        public bool Validate { get; set; }

        [JsonProperty("forceValidateNewInstruction")]
        public bool ForceValidateNewInstruction { get; set; }

        [JsonProperty("deliveryInstructionValue")]
        public string DeliveryInstructionValue { get; set; }

        [JsonProperty("forceValidateReturn")]
        public bool ForceValidateReturn { get; set; }

        [JsonProperty("returnValue")]
        public string ReturnValue { get; set; }

        [JsonProperty("cacShipment")]
        public bool CACShipment { get; set; }

        [JsonProperty("cacShipmentValue")]
        public string CACShipmentValue { get; set; }
    }
}
