/*
 * Payment result shapes. GeideaResponse holds one PascalCase field group and one snake_case field
 * group. GeideaStatus is a transaction status record with a nested PaymentResult. PaymentResult
 * carries an error code, an error message and a nullable success flag. No mapping attributes are
 * used, so property names are the keys a name-based serializer matches.
 */
namespace Quadetro.Phone.Model.Payment
{
    public class GeideaResponse
    {
        public string MerchantName { get; set; }
        public string ResponseDate { get; set; }
        public string ResponseTime { get; set; }
        public string CardSchemeName { get; set; }
        public string CardNumber { get; set; }
        public string CardExpiryDate { get; set; }
        public string ApprovalCode { get; set; }
        public string TerminalId { get; set; }
        /// <summary>
        /// Rrn and rrn, like TerminalId and terminal_id, are separate properties. Filling one never
        /// fills the other, so readers must check whichever field the payload used.
        /// </summary>
        public string Rrn { get; set; }
        public string EcrReferenceNumber { get; set; }
        /// <summary>
        /// IsTransactionApproved and code are ints, so a missing key leaves 0, the same as an
        /// explicit 0.
        /// </summary>
        public int IsTransactionApproved { get; set; }
        public string TransactionStatusEnglish { get; set; }
        public int code { get; set; }
        public string message { get; set; }
        public string ORDER_ID { get; set; }
        public string card_scheme { get; set; }
        public string pan { get; set; }
        public string amount { get; set; }
        public string resp_code { get; set; }
        public string auth_code { get; set; }
        public string res_desc { get; set; }
        public string status { get; set; }
        public string terminal_id { get; set; }
        public string stan { get; set; }
        public string rrn { get; set; }
        public string scheme_id { get; set; }
        public string transaction_type { get; set; }
        public string card_expiry_date { get; set; }
        public string card_name { get; set; }
        public string transaction_request_time { get; set; }
        public string transaction_response_time { get; set; }
    }

    public class GeideaStatus
    {
        public string Requesttime { get; set; }
        public string Terminal { get; set; }
        /// <summary>
        /// Mcc is a nullable long and the only numeric field here. The amounts stay strings.
        /// </summary>
        public long? Mcc { get; set; }
        public string Ecr { get; set; }
        public string Rrn { get; set; }
        public string Cardscheme { get; set; }
        public string CardType { get; set; }

        public string Transtype { get; set; }

        public string Cardmode { get; set; }
        public string TrxAmt { get; set; }

        public string NaqdAmt { get; set; }

        public string Authcode { get; set; }
        public string Respcode { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Report Error Message.
        /// </summary>
        public PaymentResult Result { get; set; }
    }

    public class PaymentResult
    {
        /// <summary>
        /// Holds Error Code in case of error.
        /// </summary>
        public string ErrorCode { get; set; }
        /// <summary>
        /// Holds Error Message in case of error.
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Nullable, so null means the flag was never set, which is distinct from false.
        /// </summary>
        public bool? IsSuccess { get; set; }
    }
}
