/*
 * Delivery update that extends the base task update with collected charges, receipt type and
 * number, and card payment details.
 */
namespace Quadetro.Phone.Model
{
    public sealed class TaskDeliveryUpdateDocument : TaskUpdateDocument
    {
        public TaskCollectCharges[] CollectCharges { get; set; }

        public CourierTaskDeliveryReceiptType ReceiptType { get; set; }

        public TaskDeliveryPaymentPush Payment { get; set; }

        public string ReceiptNo { get; set; }

        /// <summary>
        /// The property hides the base KYCDetails with the same type, but both accessors forward to
        /// the base, so the two names share one array.
        /// </summary>
        public new TaskKycDetail[] KYCDetails { get => base.KYCDetails; set => base.KYCDetails = value; }
    }
}
