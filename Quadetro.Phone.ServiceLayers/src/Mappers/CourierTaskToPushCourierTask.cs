/*
 * Turns a stored courier task into the payload of the task push. It copies the task's own fields,
 * then attaches at most one update document, picked by task type. Delivery and collection
 * documents are first filled by Fill with the fields every update document shares, then given the
 * fields of their type. A message task gets its own document only when it has message details. Any
 * other type, or a message without details, is pushed with no update document, and mapping back
 * the other way throws.
 */
using System;
using System.Globalization;
using System.Linq;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Mappers
{
    /// <summary>
    /// Builds what the task push sends: the task's own fields plus the update document of its
    /// type, filled from what the courier entered on the task.
    /// </summary>
    public class CourierTaskToPushCourierTask : IMapper<CourierTask, PushCourierTask>
    {
        public PushCourierTask Map(CourierTask from)
        {
            // The parse result is ignored, so null, empty or unparseable text leaves cash at 0.
            // Invariant culture makes the dot the decimal mark, so "12.50" gives 12.50 whatever
            // the phone's language.
            decimal.TryParse(from.Cash, NumberStyles.Number, CultureInfo.InvariantCulture, out var cash);
            // Email prefers the delivery details and falls back to the collection details whenever
            // the delivery email is null, including when delivery details exist without one.
            // GPSNavigation sends the navigation flag as 1 or 0.
            var push = new PushCourierTask
            {
                PIN = from.PIN,
                Guid = from.Guid,
                BranchId = from.BranchId,
                Reference = from.Reference,
                Status = from.Status,
                Type = from.Type,
                Properties = from.Properties,
                AccountNumber = from.AccountNumber,
                Customer = from.Customer,
                Contact = from.Contact,
                City = from.City,
                Phone = from.Phone,
                Email = from.DeliveryDetails?.Email ?? from.CollectionDetails?.Email,
                ZipCode = from.ZipCode,
                Address = from.Address,
                Building = from.Building,
                Cash = cash,
                CashCurrency = from.CashCurrency,
                ClosedBy = from.ClosedBy,
                NumOfShipments = from.NumOfShipments,
                Pieces = from.Pieces,
                Signature = from.SignatureImageBase64,
                Longitude = from.ClosedLongitude,
                Latitude = from.ClosedLatitude,
                ReasonCode = from.ReasonCode,
                Comments = from.Comments1,
                ActionDate = from.ActionDate,
                CloseDate = from.CloseDate,
                DueDate = from.DueDate,
                ActionBefore = from.ActionBefore,
                GPSNavigation = from.NavigationDirectionsUsed ? 1 : 0,
                NavigationStartDate = from.NavigationStartDate
            };

            // Only one of the three update documents is set, matching the task type.
            if (from.Type == CourierTaskType.Delivery)
            {
                var details = from.DeliveryDetails;
                var document = Fill(new TaskDeliveryUpdateDocument(), from);
                document.ReceiptType = from.DeliveryReceiptType;
                document.ReceiptNo = from.DeliveryReceiptValue;
                document.Payment = details?.Payment;
                // This overwrites the KYCDetails that Fill copied from the task with the delivery
                // details' values, so a delivery task without delivery details pushes null there.
                document.KYCDetails = details?.KYCDetailsValues;
                // A charge counts as collected only once the courier has accepted the payment.
                document.CollectCharges = details?.Charges?.Select(c => new TaskCollectCharges
                {
                    Type = c.CollectionType,
                    PaymentMethod = details.PaymentType,
                    Ref1 = details.CollectChargesRef1,
                    Ref2 = details.CollectChargesRef2,
                    Remarks = details.Remarks,
                    CollectedAmount = from.HasCollectedCharges ? c.Amount : 0,
                    CollectedAmountCurrency = c.Currency,
                    CollectionMode = details.CollectionMode ?? c.CollectionMode,
                    PendingInstructionsAmount = c.PendingInstructionsAmount
                }).ToArray();
                // With no delivery details or no charges, CollectCharges stays null. Each charge's
                // collection mode is the details' mode when that is set, else the charge's own.
                push.DeliveryUpdateDocument = document;
            }
            else if (from.Type == CourierTaskType.Collection)
            {
                // Fill sets Shipments from the task, and the next statement keeps that only when
                // the collection details or their scanned list are null. An empty scanned list
                // still replaces it with an empty array.
                push.CollectionUpdateDocument = Fill(new TaskCollectionUpdateDocument(), from);
                // The waybills the courier collected go as the shipments, with their substitute waybills.
                push.CollectionUpdateDocument.Shipments = from.CollectionDetails?.ScannedCollections?.Select(c => new Shipment
                {
                    Hawb = c.Hawb,
                    ProductGroup = c.ProductGroup,
                    ProductType = c.ProductType,
                    Pieces = c.Pieces,
                    CashAmount = c.Charges,
                    DummyAWBs = c.DummyWaybill,
                    LabelPrinted = c.LabelPrinted,
                    CustomerPrintedLabel = c.CustomerPrintedLabel
                }).ToArray() ?? from.Shipments;
            }
            else if (from.Type == CourierTaskType.Message && from.MessageDetails != null)
            {
                // The message document is keyed by the task's own Guid and carries the status as
                // the enum member's name.
                push.MessageUpdateDocument = new TaskMessageUpdateDocument
                {
                    MessageGuid = from.Guid,
                    Status = from.Status.ToString(),
                    CourierReply = from.MessageDetails.CourierReply,
                    CreatedBy = from.MessageDetails.CreatedBy,
                    CreatedDate = from.MessageDetails.CreatedDate
                };
            }

            return push;
        }

        /// <summary>
        /// Nothing maps a pushed task back; tasks come from the server whole.
        /// </summary>
        public CourierTask Map(PushCourierTask from)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Copies the fields shared by every update document kind and hands back the same instance
        /// typed as T, so callers can set the type-specific fields on the result without a cast.
        /// </summary>
        private static T Fill<T>(T document, CourierTask from) where T : TaskUpdateDocument
        {
            document.PIN = from.PIN;
            document.PINumber = from.PINumber;
            document.ReasonCode = from.ReasonCode;
            document.Comments1 = from.Comments1;
            document.Comments2 = from.Comments2;
            document.Shipments = from.Shipments;
            document.ContactedOn = from.ContactedOn;
            document.KYCDetails = from.KYCDetails;
            return document;
        }
    }
}
