/*
 * Data holder for a card payment's result, with every field held as text except the payment count.
 */
namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Card payment result kept on the task; the field names follow TaskDeliveryPaymentPush.
    /// </summary>
    public class PaymentResponse
    {
        /// <summary>
        /// Held as text, not as a date, so anyone who reads it must parse it.
        /// </summary>
        public string TxDate { get; set; }
        public string ReferenceNumber { get; set; }
        public string TransactionId { get; set; }
        public string CardType { get; set; }
        public string KeyField1 { get; set; }
        public string ResponseMessage { get; set; }
        public string ResponseCode { get; set; }
        public string TrackId { get; set; }
        public string TerminalNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string ApprovalCode { get; set; }
        public string PaymentType { get; set; }
        /// <summary>
        /// A yes/no value held as a string rather than a bool.
        /// </summary>
        public string IsPreviousTransaction { get; set; }
        public string NameOnCard { get; set; }
        /// <summary>
        /// The only int field, so it reads 0 when no count was set.
        /// </summary>
        public int PaymentsCount { get; set; }
    }
}
