/*
 * Redelivery of courier tasks. The calls find the tasks associated with a task, check whether a
 * task can be redelivered, submit or sync task arrays asynchronously, and pick new tasks out of a
 * list.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.Profile;

namespace Quadetro.Phone.ServiceLayers.Redelivery
{
    public interface IRedeliveryService
    {
        IEnumerable<CourierTask> GetAssociatedTasks(CourierTask task);

        bool CanRedeliver(CourierTask courierTask);

        Task SubmitRunsheetAsync(CourierTask[] tasks);

        Task SyncAsync(CourierTask[] tasks);
        List<CourierTask> GetNewTasks(List<CourierTask> courierTasks);
        
    }
}
