/*
 * Describes one charge on a delivery, with amount, currency and collection mode; the mode decides
 * whether CourierTaskDeliveryDetails counts the charge.
 */
using System;

namespace Quadetro.Phone.Model
{
    public sealed class CourierTaskCollectCharges
    {
        public string CollectionType { get; set; }

        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public string CollectionMode { get; set; }

        public string PaymentInstruction { get; set; }

        public double PendingInstructionsAmount { get; set; }

        public string Remarks { get; set; }
        
        public string DisplayWaybill { get; set; }

        /// <summary>
        /// Mode is matched case-insensitively, so "Cash", "CASH" and "check" are collectable; any
        /// other value, or null, is not.
        /// </summary>
        public bool IsCollectable => String.Equals(this.CollectionMode, "cash", StringComparison.OrdinalIgnoreCase) || String.Equals(this.CollectionMode, "check", StringComparison.OrdinalIgnoreCase);
        /// <summary>
        /// A subset of IsCollectable: true for cash, false for check.
        /// </summary>
        public bool IsCash => String.Equals(this.CollectionMode, "cash", StringComparison.OrdinalIgnoreCase);
    }
}
