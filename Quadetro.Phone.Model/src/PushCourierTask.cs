/*
 * Describes a courier task with a Version number and update documents for delivery, collection and
 * message changes. Compared with CourierTask, Cash is a decimal, and it has a single Comments
 * field and a Signature string. CloseDate and NavigationStartDate are DateTimeOffset values
 * serialized through the DateTimeOffset-to-DateTime converter.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Quadetro.Phone.Model.Converters;

namespace Quadetro.Phone.Model
{
    public sealed class PushCourierTask
	{
        public int PIN { get; set; }

        public Guid Guid { get; set; }

        public int BranchId { get; set; }

        public string Reference { get; set; }

        public CourierTaskStatus Status { get; set; }

        public CourierTaskType Type { get; set; }

        public CourierTaskProperties Properties { get; set; }

        public int Version { get; set; }

        public string AccountNumber { get; set; }

        public string Customer { get; set; }

        public string Contact { get; set; }

        public string City { get; set; }

        public string Phone { get; set; }

        public string Email { get; set; }

        public string ZipCode { get; set; }

        public string Address { get; set; }

        public string Building { get; set; }

        /// <summary>
        /// A decimal here, while CourierTask.Cash is a string, so values must be parsed or
        /// formatted when moving between the two.
        /// </summary>
        public decimal Cash { get; set; }

        public string CashCurrency { get; set; }

        public string ClosedBy { get; set; }

        public int NumOfShipments { get; set; }

        public int Pieces { get; set; }

        public string Signature { get; set; }

        public double? Longitude { get; set; }

        public double? Latitude { get; set; }

        public string ReasonCode { get; set; }

        public string Comments { get; set; }

        public DateTime? ActionDate { get; set; }

        /// <summary>
        /// Both offset-bearing dates use the same converter; the plain DateTime fields get default
        /// handling.
        /// </summary>
        [JsonConverter(typeof(DateTimeOffsetToDateTimeJsonConverter))]
        public DateTimeOffset? CloseDate { get; set; }

        public DateTime? DueDate { get; set; }

        public DateTime? ActionBefore { get; set; }

        public TaskDeliveryUpdateDocument DeliveryUpdateDocument { get; set; }

        public TaskCollectionUpdateDocument CollectionUpdateDocument { get; set; }

        public TaskMessageUpdateDocument MessageUpdateDocument { get; set; }

        /// <summary>
        /// An int here, whereas CourierTask holds NavigationDirectionsUsed as a bool.
        /// </summary>
        public int GPSNavigation { get; set; }

        [JsonConverter(typeof(DateTimeOffsetToDateTimeJsonConverter))]
        public DateTimeOffset? NavigationStartDate { get; set; }
    }
}
