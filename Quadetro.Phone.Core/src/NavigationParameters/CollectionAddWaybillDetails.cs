/*
 * Extends CourierTaskParameter with three strings: group, type and comment. The filled constructor
 * sets all three and copies the task's Guid into the inherited Task property. The empty
 * constructor leaves every value at its default.
 */
using Quadetro.Phone.Model;
using MvvmCross.ViewModels;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CollectionAddWaybillDetails : CourierTaskParameter
    {
        public CollectionAddWaybillDetails() { }

        /// <summary>
        /// courierTask must not be null; only its Guid is kept.
        /// </summary>
        public CollectionAddWaybillDetails(CourierTask courierTask, string group, string type, string comment)
        {
            this.Group = group;
            this.Type = type;
            this.Comment = comment;
            this.Task = courierTask.Guid;
        }

        public string Comment { get; set; }
        public string Group { get; set; }
        public string Type { get; set; }
    }
}
