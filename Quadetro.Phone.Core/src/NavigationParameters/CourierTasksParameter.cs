/*
 * Packs several task Guids into one colon-separated string and turns it back into Guids on demand
 * through Tasks. Three factories write the same format, from a sequence of tasks, a single task,
 * or a TasksViewModelBase's CourierTasks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Model;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CourierTasksParameter
    {
        public string TasksSerialized { get; set; }
        public IEnumerable<Guid> Tasks
        {
            get
            {
                if (TasksSerialized != null)
                {
                    // A trailing colon, as in "a:b:", splits into "a", "b" and "", and the empty
                    // piece is dropped. The query is lazy, so a malformed piece throws from new
                    // Guid only when enumerated.
                    return TasksSerialized.Split(new[] {':'}).Where(s => !string.IsNullOrEmpty(s)).Select(s => new Guid(s));
                }

                return Enumerable.Empty<Guid>();
            }
        }
        public string SecondParameter { get; set; }

        /// <summary>
        /// A null sequence or null entries are skipped, giving an empty string and so an empty
        /// Tasks. Each kept Guid is written followed by ':'.
        /// </summary>
        public static CourierTasksParameter From(IEnumerable<CourierTask> tasks , string secondParameter="") {


            var stringBuilder = new StringBuilder();
            if(tasks!= null)
            foreach (var task in tasks)
            {
                try
                {
                    if (task != null && !string.IsNullOrEmpty(task.Guid.ToString()))
                    {
                        stringBuilder.Append(task.Guid.ToString() + ":");
                    }
                }
                catch
                {
                }
                   

            }
            return new CourierTasksParameter() { TasksSerialized = stringBuilder?.ToString() , SecondParameter = secondParameter };
        }

        public static CourierTasksParameter From(CourierTask task, string secondParameter = "")
        {
            // A single Guid is written without a trailing colon, which Tasks still parses.
            if (task != null && !string.IsNullOrEmpty(task.Guid.ToString()))
                return new CourierTasksParameter() {TasksSerialized = task.Guid.ToString(), SecondParameter = secondParameter};
            // Unlike the sequence overload, a null task yields a null parameter instead of an
            // empty one.
            return null;
        }


        public static CourierTasksParameter From(TasksViewModelBase viewModel,string secondParameter="")
        {
            // A null viewModel passes null on, which produces an empty TasksSerialized.
            return From(viewModel?.CourierTasks , secondParameter);
        }
    }
}
