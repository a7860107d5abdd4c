namespace Quadetro.Phone.Model
{
    /// <summary>
    /// Implicit values 0 to 3; reordering the members changes any stored numbers.
    /// </summary>
    public enum CourierTaskSyncStatus
    {
        New,
        Opened,
        Closed,
        Synced
    }
}
