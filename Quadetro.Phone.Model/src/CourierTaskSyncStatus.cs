/*
 * Sync states. New through Synced take the implicit values 0 to 3. Every name after
 * ImagesSyncFailed is an alias of one of those four, so Deleted equals Synced (3).
 */
namespace Quadetro.Phone.Model
{
    public enum CourierTaskSyncStatus
    {
        New,
        Opened,
        Closed,
        Synced,
        SyncFailed = 4,
        SyncedWithError = 5,
        ImagesSyncFailed = 6,
        None = New,
        Pending = New,
        Open = Opened,
        Active = Opened,
        InProcessToSync = Opened,
        NotSynced = Closed,
        Deleted = Synced,
        ImagesPending = Synced
    }
}
