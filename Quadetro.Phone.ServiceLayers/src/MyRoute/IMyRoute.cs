/*
 * Contract for the courier's route, which exists in two forms: an unconfirmed route that can be
 * optimized or have its optimization reverted, and a confirmed route with its own optimization. It
 * also exposes started tasks grouped into arrays and tasks closing soon, each with refresh or
 * delete operations. RouteChanged and TasksStarted events report changes.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.Model.MyRoute;

namespace Quadetro.Phone.ServiceLayers.MyRoute
{
    public interface IMyRoute
    {
        bool HasConfirmedRoute { get; }
        UnconfirmedRoute UnconfirmedRoute { get; }
        ConfirmedRoute ConfirmedRoute { get; }

        event EventHandler RouteChanged;
        event EventHandler TasksStarted;

        void ConfirmRoute();
        Task OptimizeUnconfirmedRoute();
        Task OptimizeConfirmedRoute();

        void RevertUnconfirmedRouteOptimization();

        IEnumerable<CourierTask> ConfirmedRouteTasks { get; }
      
        IEnumerable<CourierTask> TasksClosingSoon { get; }
        IEnumerable<CourierTask[]> StartedTasks { get; }

        Task<bool> StartTasks(params CourierTask[] tasks);
        Task<bool> RequiredStartTasks(CourierTask[] tasks);
        bool AnyTaskCannotBeCompleted(params CourierTask[] tasks);
        bool RefreshTasksClosingSoon();
        void RefreshSavedTasks();
        void RefreshRoute();
        void DeleteStartedTasks();
        void DeleteSpacificStartedTasks(CourierTask[] tasks);
    }
}
