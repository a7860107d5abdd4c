/*
 * One charge entry collected on a task: type, numeric status, payment method, two references,
 * remarks, amount and currency, discount and its reason, and collection mode. Amounts are decimal,
 * except PendingInstructionsAmount, which is a double.
 */
namespace Quadetro.Phone.Model
{
    using System;

    public sealed class TaskCollectCharges
    {
        public string Type { get; set; }

        public int Status { get; set; }

        public string PaymentMethod { get; set; }

        public string Ref1 { get; set; }

        public string Ref2 { get; set; }

        public string Remarks { get; set; }

        public decimal CollectedAmount { get; set; }

        public string CollectedAmountCurrency { get; set; }

        public decimal Discount { get; set; }

        public string DiscountReason { get; set; }

        public string CollectionMode { get; set; }
        
        public double PendingInstructionsAmount { get; set; }
    }
}
