/*
 * Card payment record attached to a delivery update. It covers terminal and authorization data,
 * card details, response code and message, merchant and transaction identifiers, and five generic
 * key fields. Expiry appears twice, as nullable CardExDate and as the CardExpiryDate string, and
 * the transaction date is text. InternalScannedQrCode is JsonIgnore, so Newtonsoft skips it both
 * when writing and when reading JSON.
 */
namespace Quadetro.Phone.Model
{
    using System;
    using Newtonsoft.Json;

    public class TaskDeliveryPaymentPush
    {
        /// <summary>
        ///     For internal use only.
        ///     This should not be serialized in POST requests.
        /// </summary>
        [JsonIgnore]
        public string InternalScannedQrCode { get; set; }

        public string TerminalNumber { get; set; }

        public string AuthorizationNumber { get; set; }

        public string ReferenceNumber { get; set; }

        public string CardType { get; set; }

        public string TxDate { get; set; }

        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public DateTime? CardExDate { get; set; }

        public string CardNumber { get; set; }
        
        public string NameOnCard { get; set; }
        
        public string CardExpiryDate { get; set; }

        public string LastFourDigits { get; set; }

        public string ResponseCode { get; set; }

        public string ResponseMessage { get; set; }

        public string MerchantId { get; set; }

        /// <summary>
        /// Typed as string, not bool, so its value is passed through as text.
        /// </summary>
        public string IsPreviousTransaction { get; set; }
        
        /// <summary>
        /// Defaults to 0 when not set.
        /// </summary>
        public int PaymentsCount { get; set; }

        public string PaymentType { get; set; }

        public string ApprovalCode { get; set; }

        public string TrackId { get; set; }

        public string TransactionId { get; set; }

        /// <summary>
        /// Five general-purpose string fields with no fixed meaning here.
        /// </summary>
        public string KeyField1 { get; set; }
        public string KeyField2 { get; set; }
        public string KeyField3 { get; set; }
        public string KeyField4 { get; set; }
        public string KeyField5 { get; set; }
    }
}
