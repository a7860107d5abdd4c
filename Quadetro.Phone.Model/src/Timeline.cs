/*
 * Data holder for a named time window whose bounds are held as text, with a shipment count and an
 * optional maximum.
 */
namespace Quadetro.Phone.Model
{
    public class Timeline
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string FromTime { get; set; }
        public string ToTime { get; set; }
        public int NoShipments { get; set; }
        /// <summary>
        /// Null when no maximum is given.
        /// </summary>
        public int? MaxNoShipments { get; set; }
    }
}
