/*
 * Counts from one sync run: deliveries, collections and messages pulled or pushed, plus cancelled
 * tasks.
 */
namespace Quadetro.Phone.Model
{
    public class TaskSyncResult
    {
        public int DeliveriesPulled { get; set; }

        public int CollectionsPulled { get; set; }

        public int MessagesPulled { get; set; }

        public int CollectionsPushed { get; set; }

        public int DeliveriesPushed { get; set; }

        public int MessagesPushed { get; set; }

        public int TasksCancelled { get; set; }
    }
}
