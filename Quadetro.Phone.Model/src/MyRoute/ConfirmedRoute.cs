/*
 * A confirmed route as two task lists: all tasks, and the tasks closing soon.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.Model.MyRoute
{
    public class ConfirmedRoute
    {
        public List<CourierTask> Tasks { get; set; }
        public List<CourierTask> TasksClosingSoon { get; set; }
    }
}
