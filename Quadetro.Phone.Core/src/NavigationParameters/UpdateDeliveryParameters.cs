/*
 * Groups a problem code, a sub problem code, an undelivered flag and a DeliveryUpdate status into
 * one parameter object.
 */
using Quadetro.Phone.Model.Settings;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public class UpdateDeliveryParameters
    {
        public ProblemCode ProblemCode { get; set; }
        public SubProblemCode SubProblemCode { get; set; }
        public bool IsUndelivered { get; set; }
        public DeliveryUpdate Status { get; set; }
    }
}
