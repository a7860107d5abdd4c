/*
 * Pairs a waybill string with the id of its time slot.
 */
namespace Quadetro.Phone.Model
{
    public class WaybillWithTimeSlot
    {
        public string Waybill { get; set; }
        public int TimeSlotId { get; set; }
    }
}
