/*
 * Upload body for one task photo, built by TaskPhotoPost.Generate. The array holds a single base64
 * image, the coordinates are nullable, and the waybill goes out under hAWB, together with the
 * origin, the product group and the photo type's PINumber.
 */
using System;
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
	[DataContract]
	public sealed class TaskPhotoUpload
	{
		[DataMember(Name = "taskGuid")]
		public Guid Id { get; set; }

		[DataMember(Name = "ImagesBase64Array")]
		public string[] Base64Photos { get; set; }

		[DataMember(Name = "capturedOnLatitude")]
		public double? CaptureLatitude { get; set; }

		[DataMember(Name = "capturedOnLongitude")]
		public double? CaptureLongitude { get; set; }

		[DataMember(Name = "hAWB")]
		public string Waybill { get; set; }

		[DataMember(Name = "productGroup")]
		public string ProductGroup { get; set; }

		[DataMember(Name = "origin")]
		public string Origin { get; set; }

		[DataMember(Name = "PINumber")]
		public string PINumber { get; set; }
	}
}
