/*
 * Upload body for a pickup task's photo. TaskPhotoPost fills it with one base64 image, the task
 * Guid, and the task's ExternalId, which goes out as a string under the collectionGuid key.
 */
using System;
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    [DataContract]
    public sealed class TaskCollectionPhotoUpload
    {
        [DataMember(Name = "taskGuid")]
        public Guid Id { get; set; }

        [DataMember(Name = "ImagesBase64Array")]
        public string[] Base64Photos { get; set; }

        [DataMember(Name = "collectionGuid")]
        public string collectionId { get; set; }
        
        [DataMember(Name = "CollectionReference")]
        public string CollectionReference { get; set; }

    }
}
