/*
 * Reply that holds a trip id, read as a string from the tripId key.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
	[DataContract]
	internal sealed class OpenTripResponse
	{
		[DataMember(Name = "tripId")]
		public string TripId { get; set; }
	}
}
