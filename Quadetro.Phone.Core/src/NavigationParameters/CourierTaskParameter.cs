/*
 * Carries a task's Guid plus optional values between screens, built by two factories. One starts
 * from a CourierTask and can set FromMyRoute. The other starts from a TaskViewModelBase's
 * CourierTask and can set Sync. Neither factory sets FromNewCollection.
 */
using System;
using Quadetro.Phone.Core.ViewModels;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CourierTaskParameter 
    {
        public Guid Task { get; set; }
        public String SecondParameter { get; set; }
        public Boolean FromMyRoute { get; set; }
        public int ThirdParameter { get; set; }
        public Boolean Sync { get; set; }
        public Boolean FromNewCollection { get; set; }


        /// <summary>
        /// task must not be null because its Guid is read directly; Sync stays false here.
        /// </summary>
        public static CourierTaskParameter From(CourierTask task ,string secondParameter="" , bool fromMyRoute=false , int thirdParameter=0) {
            return new CourierTaskParameter() { Task = task.Guid, SecondParameter = secondParameter, FromMyRoute = fromMyRoute ,ThirdParameter=thirdParameter};
        }
        /// <summary>
        /// viewModel and its CourierTask must both be non-null; FromMyRoute stays false here.
        /// </summary>
        public static CourierTaskParameter From(TaskViewModelBase viewModel,string secondParameter = "" , bool sync = false, int thirdParameter = 0)
        {
            return new CourierTaskParameter() { Task = viewModel.CourierTask.Guid, SecondParameter = secondParameter, Sync = sync, ThirdParameter = thirdParameter};
        }

    }
}
