/*
 * Holds a customer's name and whether, and why, the customer is blocked.
 */
namespace Quadetro.Phone.Model
{
	public class Customer
	{
        public string Name { get; set; }
        public bool Blocked { get; set; }
        public string BlockedReason { get; set; }
	}
}
