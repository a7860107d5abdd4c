/*
 * Card payment data read for a delivery: terminal, authorization, reference, card details,
 * transaction date as text, amount, currency and an optional expiry date.
 */
namespace Quadetro.Phone.Model
{
	using System;

	public class TaskDeliveryPaymentPull
	{
		public string TerminalNumber { get; set; }

		public string AuthorizationNumber { get; set; }

		public string ReferenceNumber { get; set; }

		public string CardType { get; set; }

		public string CardNumber { get; set; }

		public string TxDate { get; set; }

		public decimal Amount { get; set; }

		public string Currency { get; set; }

		public DateTime? CardExDate { get; set; }

	}
}
