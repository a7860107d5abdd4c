/*
 * Models one courier task on the device. It combines the fields received for the task with what
 * the courier captures: signature, photos, closing coordinates, contact method and delivery
 * receipt. Type-specific data sits in separate delivery, collection and message detail objects.
 * Several read-only properties derive state from the stored fields. IsNewOrOpened and IsEditable
 * read the sync and task status, ClosingSoonOrder picks ActionBefore for collections and
 * PrefTimeFrom otherwise, and PaymentProperties and HasPaymentProperties summarise the Properties
 * flags plus the delivery services text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Model
{
    public class CourierTask
    {
        public int PIN { get; set; }

        public int? ItemCount { get; set; }

        /// <summary>
        /// Status is the task's own state and SyncStatus the device-side sync state; IsEditable
        /// reads both, IsNewOrOpened only SyncStatus.
        /// </summary>
        public CourierTaskStatus Status { get; set; }

        public CourierTaskSyncStatus SyncStatus { get; set; }

        /// <summary>
        /// True only for sync status None or Opened; any other sync status, such as Closed or
        /// Synced, makes it false.
        /// </summary>
        public bool IsNewOrOpened => this.SyncStatus == CourierTaskSyncStatus.None || this.SyncStatus == CourierTaskSyncStatus.Opened;

        public CourierTaskType Type { get; set; }

        public string SignatureStrokesSerialized { get; set; }
        
        public string SignatureImageBase64 { get; set; }
        
        public Guid Guid { get; set; }

        public int EntityId { get; set; }

        public int BranchId { get; set; }

        public int OriginalSeq { get; set; }

        public bool FailedDelivery { get; set; }

        public string Reference { get; set; }

        public CourierTaskProperties Properties { get; set; }

        public string AccountNumber { get; set; }

        public string Customer { get; set; }

        public string Contact { get; set; }

        public string ShipperName { get; set; }

        public string City { get; set; }

        public string Phone { get; set; }
        
        public string Mobile { get; set; }

        public string ZipCode { get; set; }

        public string Address { get; set; }
        public string Address2 { get; set; }

        public string Suburb { get; set; }

        public string Building { get; set; }

        /// <summary>
        /// Cash is text here, whereas PushCourierTask declares Cash as a decimal.
        /// </summary>
        public string Cash { get; set; }

        public string CashCurrency { get; set; }
        

        public string ClosedBy { get; set; }

        public int NumOfShipments { get; set; }

        public int Pieces { get; set; }

        public double? Longitude { get; set; }
        
        public double? Latitude { get; set; }
        
        /// <summary>
        /// Coordinates recorded at closing are kept apart from the task's own Longitude and
        /// Latitude; all four are nullable, so a missing fix is null rather than 0.
        /// </summary>
        public double? ClosedLatitude { get; set; }
        
        public double? ClosedLongitude { get; set; }

        public string ReasonCode { get; set; }

        public string Comments1 { get; set; }

        public string Comments2 { get; set; }
        
        public TaskKycDetail[] KYCDetails { get; set; }
        
        public string ExternalId { get; set; }
        
        public string Weight { get; set; }

        public Shipment[] Shipments { get; set; }

        public CourierTaskDeliveryDetails DeliveryDetails { get; set; }

        public CourierTaskCollectionDetails CollectionDetails { get; set; }

        public CourierTaskMessageDetails MessageDetails { get; set; }

        public DateTime? PrefTimeFrom { get; set; }

        public DateTime? PrefTimeTo { get; set; }

        public DateTime? ActionDate { get; set; }

        public DateTime? StartDate { get; set; }

        /// <summary>
        /// CloseDate is the only date held as a DateTimeOffset and keeps its offset; the other
        /// dates are plain DateTime values.
        /// </summary>
        public DateTimeOffset? CloseDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? ActionBefore { get; set; }

        /// <summary>
        /// Collections use their ActionBefore deadline, and every other type uses the preferred
        /// start time. A delivery with PrefTimeFrom 09:00 yields 09:00 even when ActionBefore is
        /// set. Either value can be null.
        /// </summary>
        public DateTime? ClosingSoonOrder => Type == CourierTaskType.Collection ? ActionBefore : PrefTimeFrom;

        public bool HasCollectedCharges { get; set; }

        public string PINumber { get; set; }



        public string[] PhotoPaths { get; set; }


        public string DoorknobReference { get; set; }

        public double? PhotoCaptureLatitude { get; set; }


        public double? PhotoCaptureLongtitude { get; set; }

        public bool UserCreated { get; set; }

        public string UserEnteredEntity { get; set; }

        public string UserEnteredGroup { get; set; }

        public string UserEnteredType { get; set; }

        public string UserEnteredComment { get; set; }

        public string OriginEntity { get; set; }

        public string DestinationEntiy { get; set; }

        public int EnteredPieces { get; set; }

        public string EnteredTo { get; set; }

        public ContactMethod ContactedOn { get; set; }

        public bool NavigationDirectionsUsed { get; set; }

        public CourierTaskDeliveryReceiptType DeliveryReceiptType { get; set; }

        public string DeliveryReceiptValue { get; set; }

        public bool HasProcessRedelivery { get; set; }

        /// <summary>
        /// Builds a comma-separated summary: the tags Skel, COD and CC, in that order, for each
        /// flag set, then the delivery services text. Properties = COD|CC with Services "Insurance"
        /// gives "COD, CC, Insurance"; with no flags and no services the result is an empty string.
        /// </summary>
        public string PaymentProperties
        {
            get
            {
                var list = new List<string>();
                if (this.Properties.HasFlag(CourierTaskProperties.Skeleton))
                {
                    list.Add("Skel");
                }
                if (this.Properties.HasFlag(CourierTaskProperties.COD))
                {
                    list.Add("COD");
                }
                if (this.Properties.HasFlag(CourierTaskProperties.CC))
                {
                    list.Add("CC");
                }
                // DeliveryDetails is checked for null before Services is read, so the flag tags
                // are still returned without delivery details.
                if (this.DeliveryDetails != null && !string.IsNullOrEmpty(this.DeliveryDetails.Services))
                {
                    list.Add(this.DeliveryDetails.Services);
                }

                return string.Join(", ", list.ToArray());
            }
        }

        /// <summary>
        /// Unlike PaymentProperties, this is false whenever DeliveryDetails is null, even if
        /// Properties flags are set. Otherwise it is true when services text is present or any flag
        /// is set.
        /// </summary>
        public bool HasPaymentProperties => this.DeliveryDetails != null && (!string.IsNullOrEmpty(this.DeliveryDetails.Services) || (this.Properties != 0));

        /// <summary>
        /// A task can be changed only while its sync status is neither Closed nor Synced and its
        /// own status is neither Cancelled nor Closed; any one of these four blocks editing.
        /// </summary>
        public bool IsEditable => this.SyncStatus != CourierTaskSyncStatus.Closed && this.SyncStatus != CourierTaskSyncStatus.Synced && this.Status != CourierTaskStatus.Cancelled && Status != CourierTaskStatus.Closed;



        public bool RouteConfirmed { get; set; }

        public int? OptimizationOrdinal { get; set; }

        public bool IsGrouped { get; set; }

        public bool HasLoadedOtherAddresses { get; set; }

        /// <summary>
        /// Has no initializer, so it stays null until assigned; HasLoadedOtherAddresses is a
        /// separate flag and is not set by this property.
        /// </summary>
        public List<CustomerAddress> OtherAddresses { get; set; }

        public DateTime? NavigationStartDate { get; set; }

        /// <summary>
        /// Photoes pairs each path with a PhotoType, unlike the plain string paths in PhotoPaths.
        /// </summary>
        public List<TaskPhoto> Photoes { get; set; }

        public bool IsReschaduale { get; set; }

        public int? TimeSlotId { get; set; }

        public PaymentResponse paymentResponse { get; set; }

        public int SelectedStatus { get; set; }

        public bool HasNotificationFlag { get; set; }

        public string NotificationFlag { get; set; }

        public bool IsHoldForPickups { get; set; }
        public bool HasNewTimeFromNotification { get; set; }

        public bool IsAcceptRelated { get; set; }

        public int NotificationActionId { get; set; }

    }

    /// <summary>
    /// Pairs a photo file path with its PhotoType, as held in CourierTask.Photoes.
    /// </summary>
    public class TaskPhoto
    {
        public PhotoType Type { get; set; }
        public string Path { get; set; }
    }
}
