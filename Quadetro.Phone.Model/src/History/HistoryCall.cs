/*
 * One shipment update record as flat strings: shipment and user ids, update entity, PiNumber, two
 * comment fields and a problem code.
 */
namespace Quadetro.Phone.Model.History
{
    public class HistoryCall
    {
        public string ShipmentId { get; set; }
        public string UpdateEntity { get; set; }
        public string PiNumber { get; set; }
        public string Comment1 { get; set; }
        public string Comment2 { get; set; }
        public string ProblemCode { get; set; }
        public string UserID { get; set; }
    }
}
