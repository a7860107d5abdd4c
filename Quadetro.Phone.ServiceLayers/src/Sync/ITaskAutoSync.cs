/*
 * Background task synchronization. Start begins it, Sync runs a pass marked manual or automatic
 * and can force image sync, and ForceAutoSync requests an automatic pass. Flags report unsynced
 * work, unread messages and whether a sync is running, and events signal syncing changes and
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.Sync
{
    public interface ITaskAutoSync
    {
        bool IsSyncing { get; }

        bool HasUnsyncedTasks { get; }
        bool HasUnsyncedDeliveriesOrCollections { get; }
        bool HasUnreadMessages { get; }

        event EventHandler IsSyncingChanged;
        event EventHandler AutoSyncStart;
        event EventHandler AutoSyncFinish;
        event EventHandler ManualSyncFinish;

        void Start();

        Task Sync(bool manualSync, bool forceImageSync = false);

        void ForceAutoSync();

        KeyValuePair<CourierTask, string[]>[] GetUnsyncedPhotos();
    }
}
