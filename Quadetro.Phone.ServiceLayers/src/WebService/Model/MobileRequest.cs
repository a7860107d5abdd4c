/*
 * Device and courier description sent as a JSON body. Json.NET honors the DataContract, so only
 * these members are written, under their DataMember names, for example uniqueID and osVersion.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
	[DataContract]
	internal sealed class MobileRequest
	{
		[DataMember(Name = "uniqueID")]
		public string UniqueId { get; set; }

		[DataMember(Name = "type")]
		public string Type { get; set; }

		/// <summary>
		/// This wire name is capitalized, unlike the other keys.
		/// </summary>
		[DataMember(Name = "Family")]
		public string Family { get; set; }

		[DataMember(Name = "model")]
		public string Model { get; set; }

		[DataMember(Name = "hardwareVersion")]
		public string HardwareVersion { get; set; }

		[DataMember(Name = "firmWareVersion")]
		public string FirmWareVersion { get; set; }

		[DataMember(Name = "os")]
		public string OperatingSystem { get; set; }

		[DataMember(Name = "osVersion")]
		public string OperatingSystemVersion { get; set; }

		[DataMember(Name = "applicationVersion")]
		public string ApplicationVersion { get; set; }

		[DataMember(Name = "entity")]
		public string Entity { get; set; }

		/// <summary>
		/// Numeric, so an unset value is sent as 0 rather than left out.
		/// </summary>
		[DataMember(Name = "branchId")]
		public int BranchId { get; set; }

		[DataMember(Name = "macAddress")]
		public string MacAddress { get; set; }

		[DataMember(Name = "courierName")]
		public string CourierName { get; set; }
	}
}
