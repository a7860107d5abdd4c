/*
 * Abstract base holding the fields shared by delivery and collection updates: PI code, reason,
 * comments, shipments, contact method, KYC details and PIN.
 */
namespace Quadetro.Phone.Model
{
    public abstract class TaskUpdateDocument
    {
        public string PINumber { get; set; }

        public string ReasonCode { get; set; }

        public string Comments1 { get; set; }

        public string Comments2 { get; set; }

        public Shipment[] Shipments { get; set; }

        public ContactMethod ContactedOn { get; set; }

        public TaskKycDetail[] KYCDetails { get; set; }

        public int PIN { get; set; }
    }
}
