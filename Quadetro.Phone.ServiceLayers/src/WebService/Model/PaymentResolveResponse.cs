/*
 * Card payment details read from a reply. The two dates are nullable and stay null when absent,
 * while a missing Amount stays 0.
 */
using System;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class PaymentResolveResponse
    {
        public string TerminalNumber { get; set; }
        public string AuthorizationNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public DateTime? TxDate { get; set; }
        public decimal Amount { get; set; }
        public string Currency { get; set; }
        public DateTime? CardExDate { get; set; }
    }
}
