/*
 * Contract for submitting one rescheduled collection asynchronously.
 */
using System.Threading.Tasks;

namespace Quadetro.Phone.ServiceLayers
{
    public interface IRescheduleCollectionsService
    {
      Task RescheduleCollection(RescheduledCollection rescheduledCollection);
    }
}
