/*
 * Task kinds 0 to 3. Every other name is an alias mapping to Collection (1) or Delivery (2), so
 * DeliveryOrder equals Collection.
 */
namespace Quadetro.Phone.Model
{
    public enum CourierTaskType
    {
        Unknown = 0,
        Collection = 1,
        Delivery = 2,
        Message = 3,
        Collect = Collection,
        COLLECTION = Collection,
        Pickup = Collection,
        CollectionByAppointment = Collection,
        DeliveryOrder = Collection,
        Deliver = Delivery,
        Dropoff = Delivery,
        SortingInOffice = Delivery
    }
}
