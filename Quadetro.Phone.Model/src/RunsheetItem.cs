/*
 * Describes one shipment line on a runsheet, with origin, product group, piece count, sequence and
 * time slot.
 */
namespace Quadetro.Phone.Model
{
    public class RunsheetItem
    {
        public RunsheetItem()
        {
        }

        public string ShipmentNumber { get; set; }
        public string Origin { get; set; }
        public string Productgroup { get; set; }
        public int Pieces { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// Unlike CourierTask.TimeSlotId, this is not nullable and defaults to 0.
        /// </summary>
        public int TimeSlotId { get; set; }
    }
}
