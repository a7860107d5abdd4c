/*
 * Result shapes for SoftPOS payment calls: a per-payment response, a reconciliation status pair,
 * card-product reconciliation totals and a re-check payment record. None of them carry mapping
 * attributes. Their property names, with the mixed casing, are the keys a name-based serializer
 * uses, so renaming one changes the expected key.
 */
namespace Quadetro.Phone.Model.Payment
{
    public class AlrajihiSoftPOSPaymentResponse
    {
        public string Message { get; set; }
        public string ApprovalCode { get; set; }
        /// <summary>
        /// These are two separate flags, and both are false when absent, so a response with neither
        /// set still reads as not approved.
        /// </summary>
        public bool hasTechnicalError { get; set; }
        public bool isApproved { get; set; }
        public string CardExpDate { get; set; }
        public string CardName { get; set; }
        public string AuthorizationCode { get; set; }
        public string MerchantName { get; set; }
        public string Pan { get; set; }
        public string Receipt { get; set; }
        public string ReferenceId { get; set; }
        public string ResponseCode { get; set; }
        public string Stan { get; set; }
        public string TerminalID { get; set; }
    }

    public class AlrajihiSoftPOSPaymentReconciliationResponse
    {
        public string ReconciliationStatus { get; set; }
        public string ReconciliationMsg { get; set; }
    }

    public class ReconciliationData
    {
        public string cardProduct { get; set; }
        public string scheme { get; set; }
        public string nameEnglish { get; set; }
        public string nameArabic { get; set; }
        /// <summary>
        /// Counts are long and amounts are decimal, so they parse to numbers on read, and decimal
        /// keeps the amounts free of binary floating-point rounding.
        /// </summary>
        public long debitCount { get; set; }
        public decimal debitAmount { get; set; }
        public long creditCount { get; set; }
        public decimal creditAmount { get; set; }
    }

    public class ReCheckPaymentData
    {
        public string approvalCode { get; set; }
        public string referenceId { get; set; }
        public string Ref { get; set; }
        public string relatedRef { get; set; }
        public string kernelId { get; set; }
        /// <summary>
        /// Unlike ReconciliationData, every field here is a string, amount included, so callers
        /// must parse it themselves.
        /// </summary>
        public string amount { get; set; }
        public string type { get; set; }
        public string action { get; set; }
        public string transactionStatus { get; set; }
        public string receipt { get; set; }
        public string aid { get; set; }
        public string pan { get; set; }
        public string cardName { get; set; }
        public string cardExpDate { get; set; }
        public string merchantName { get; set; }
        public string orderNumber { get; set; }
        public string date { get; set; }
        public string reconciled { get; set; }
    }
}
