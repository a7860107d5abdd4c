/*
 * Groups a task status, a PINumber string, a comment, a route flag and an array of TaskKycDetail
 * rows into one plain parameter object with no logic.
 */
using Quadetro.Phone.Model;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class CollectParameters
    {
        public CourierTaskStatus Status { get; set; }
        public string PINumber { get; set; }
        public string Comments1 { get; set; }
        public bool FromMyRoute { get; set; }
        public TaskKycDetail[] KYCDetails { get; set; }
    }
}
