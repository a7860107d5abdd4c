/*
 * Route optimization output. Ordered tasks carry an ETA and sequence number, and tasks left out
 * are listed by GUID only.
 */
namespace Quadetro.Phone.Model
{
    using System;
    using System.Collections.Generic;

    public class TaskOptimizationResult
    {
        public List<OptimizedTask> OptimizedTasks { get; set; }
        public List<UnoptimizedTask> UnoptimizedTasks { get; set; }

        public class OptimizedTask
        {
            public Guid Guid { get; set; }
            public DateTime Eta { get; set; }
            public int Order { get; set; }
        }

        public class UnoptimizedTask
        {
            public Guid Guid { get; set; }
        }
    }
}
