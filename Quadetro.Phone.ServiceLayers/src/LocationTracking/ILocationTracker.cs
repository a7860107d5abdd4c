/*
 * Contract for the position tracker that Heartbeat and the address search engines read: start and
 * stop, the latest fix, a stored history callers can prune, next-task tagging, and distance from
 * the latest fix.
 */
using System.Collections.Generic;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.LocationTracking
{
    public interface ILocationTracker
    {
        void Start();
        void Stop();
        bool IsRunningInBackground { get; set; }
        IEnumerable<Model.Location> GetHistory();
        Model.Location LastLocation { get; }
        void RemoveFromHistory(IEnumerable<Model.Location> locations);
        void SetNextTasks(NextTask[] nextTasks, bool pushNow);
        void ResetNextTasks();
        double GetDistance(double Latitude, double Longitude);
    }
}
