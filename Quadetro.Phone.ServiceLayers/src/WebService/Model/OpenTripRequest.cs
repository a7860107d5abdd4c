/*
 * JSON body that sends the vehicle and route ids as vehicleId and routeId; unset ids go out as 0.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
	[DataContract]
	internal sealed class OpenTripRequest
	{
		[DataMember(Name = "vehicleId")]
		public int VehicleId { get; set; }

		[DataMember(Name = "routeId")]
		public int RouteId { get; set; }
	}
}
