/*
 * Turns courier tasks' photos into upload payloads: each image is resized into a base64 string by
 * the injected resizer and wrapped in its own upload object. Generate walks each task's Photoes
 * into TaskPhotoUpload items that carry capture coordinates, origin, product group, waybill and
 * the photo type's PiNumber. GenerateCollection walks the PhotoPaths of pickup tasks into
 * TaskCollectionPhotoUpload items. Images are resized one at a time, each awaited before the next,
 * and the helper methods derive metadata from the task with empty-string or session fallbacks.
 */
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.UserSession;
using Quadetro.Phone.ServiceLayers.WebService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers.WebService
{
    internal class TaskPhotoPost
    {
        private readonly IUserSession _userSession;
        private readonly ITaskPhotoResizer _taskPhotoResizer;

        internal TaskPhotoPost(IUserSession userSession, ITaskPhotoResizer taskPhotoResizer)
        {
            _userSession = userSession;
            _taskPhotoResizer = taskPhotoResizer;
        }

        /// <summary>
        /// Single-image form of the resize that both generators call for each photo.
        /// </summary>
        internal async Task<string> ResizePhoto(string path)
        {
            return await _taskPhotoResizer.GenerateVgaPhotoAsBase64(path);
        }

        /// <summary>
        /// Produces one upload per photo, not one per task, so a task with three photos yields
        /// three items that share its Guid and metadata. Tasks whose Photoes is null add nothing.
        /// </summary>
        internal async Task<List<TaskPhotoUpload>> Generate(KeyValuePair<CourierTask, string[]>[] taskPhotos)
        {
            List<TaskPhotoUpload> items = new List<TaskPhotoUpload>();

            foreach (KeyValuePair<CourierTask, string[]> item in taskPhotos)
            {
                CourierTask task = item.Key;
                var photoPaths = item.Value;
                List<string> base64Photos = new List<string>();
                if (task.Photoes != null)
                {
                    foreach (var photo in task.Photoes)
                    {
                        // The list is reused across photos; clearing it first and copying it with
                        // ToArray gives each upload its own one-element array.
                        base64Photos.Clear();
                        base64Photos.Add(await _taskPhotoResizer.GenerateVgaPhotoAsBase64(photo.Path));

                        items.Add(new TaskPhotoUpload
                        {
                            Id = task.Guid,
                            Base64Photos = base64Photos.ToArray(),
                            CaptureLatitude = task.PhotoCaptureLatitude,
                            CaptureLongitude = task.PhotoCaptureLongtitude,
                            Origin = ExtractOrigin(task, _userSession),
                            ProductGroup = GetProductGroup(task),
                            Waybill = GetWayBill(task),
                            PINumber = photo.Type.PiNumber
                        });
                    }
                }
            }

            return items;
        }

        internal async Task<List<TaskCollectionPhotoUpload>> GenerateCollection(KeyValuePair<CourierTask, string[]>[] taskPhotos)
        {
            List<TaskCollectionPhotoUpload> items = new List<TaskCollectionPhotoUpload>();

            foreach (KeyValuePair<CourierTask, string[]> item in taskPhotos)
            {
                CourierTask task = item.Key;
                var photoPaths = item.Value;
                List<string> base64Photos = new List<string>();
                // Only pickup tasks become collection uploads; tasks of any other type are
                // skipped.
                if (task.Type == CourierTaskType.Pickup)
                {
                    foreach (var picturePath in task.PhotoPaths)
                    {
                        base64Photos.Clear();
                        base64Photos.Add(await _taskPhotoResizer.GenerateVgaPhotoAsBase64(picturePath));

                        items.Add(new TaskCollectionPhotoUpload
                        {
                            Id = task.Guid,
                            Base64Photos = base64Photos.ToArray(),
                            collectionId = task.ExternalId,
                            CollectionReference = task.CollectionDetails.CollectionReference
                        });
                    }

                }
            }

            return items;
        }

        /// <summary>
        /// Falls back in order: OriginEntity, then the middle segment of a Reference with exactly
        /// two underscores, then the session's Entity. For example, Reference A_B_C gives B, while
        /// A_B has only one underscore and leads to the session value.
        /// </summary>
        private static string ExtractOrigin(CourierTask task, IUserSession userSession)
        {
            var origin = task.OriginEntity;
            if (string.IsNullOrEmpty(origin) && !string.IsNullOrEmpty(task.Reference) && task.Reference.Count(x => x == '_') == 2)
            {
                origin = task.Reference.Split('_')[1];
            }

            if (string.IsNullOrEmpty(origin))
            {
                origin = userSession.Entity;
            }

            return origin;
        }

        /// <summary>
        /// Returns the first shipment's product group, or an empty string when there are no
        /// shipments.
        /// </summary>
        private static string GetProductGroup(CourierTask task)
        {
            if (task.Shipments != null && task.Shipments.Length > 0)
            {
                return task.Shipments.First().ProductGroup;
            }
            return string.Empty;
        }

        /// <summary>
        /// Uses the delivery details' Hawb first, then the first shipment's Hawb, and otherwise an
        /// empty string.
        /// </summary>
        private static string GetWayBill(CourierTask task)
        {
            if (task.DeliveryDetails != null && !string.IsNullOrEmpty(task.DeliveryDetails.Hawb))
            {
                return task.DeliveryDetails.Hawb;
            }
            if (task.Shipments != null && task.Shipments.Length > 0)
            {
                return task.Shipments.First().Hawb;
            }
            return string.Empty;
        }
    }
}
