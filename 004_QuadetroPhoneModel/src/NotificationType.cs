namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Implicit numbering; add new members only at the end.
    /// </summary>
    public enum NotificationType
    {
        MessagesPulled,
        MessagesPushed,
        DeliveryPushed,
        DeliveryPulled,
        CollectionPushed,
        CollectionPulled,
        RunsheetCreated,
        TaskCancelled
    }
}
