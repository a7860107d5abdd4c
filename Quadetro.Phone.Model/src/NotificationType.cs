/*
 * Defines the notification kinds as numbers, with many alternative names mapped onto the first
 * eight values so differently worded names compare equal.
 */
namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Implicit numbering; add new members only at the end.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// These eight take implicit values 0 to 7, MessagesPulled being 0 and TaskCancelled 7.
        /// </summary>
        MessagesPulled,
        MessagesPushed,
        DeliveryPushed,
        DeliveryPulled,
        CollectionPushed,
        CollectionPulled,
        RunsheetCreated,
        TaskCancelled,
        DomPene = 8,
        DRS = 9,
        MarketingMessage = 10,
        CollectionChanged = 11,
        DeliveryChanged = 12,
        NewTask = 13,
        TaskOptimized = 14,
        TripAssigned = 15,
        /// <summary>
        /// Aliases add no new numbers; an implicit member appended after DepartureRunsheetSent (6)
        /// would get 7, colliding with TaskCancelled, so give new members explicit values from 16.
        /// </summary>
        Message = MessagesPulled,
        MessagePulledByGateway = MessagesPulled,
        Messages = MessagesPushed,
        MessageSentToCourier = MessagesPushed,
        Deliveries = DeliveryPushed,
        DeliveriesPushed = DeliveryPushed,
        DeliverySentToCourier = DeliveryPushed,
        DeliveriesPulled = DeliveryPulled,
        DeliveryPulledByGateway = DeliveryPulled,
        NewDelivery = DeliveryPulled,
        Pickups = CollectionPushed,
        CollectionsPushed = CollectionPushed,
        CollectionSentToCourier = CollectionPushed,
        PickupsPulled = CollectionPulled,
        CollectionsPulled = CollectionPulled,
        CollectionPulledByGateway = CollectionPulled,
        NewCollection = CollectionPulled,
        Runsheet = RunsheetCreated,
        RunsheetSubmittedSuccess = RunsheetCreated,
        DepartureRunsheetSent = RunsheetCreated
    }
}
