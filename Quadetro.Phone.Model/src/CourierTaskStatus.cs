/*
 * Task states 0 to 5. Canceled, Completed and Collected are alias names that share the values of
 * Cancelled and Closed.
 */
namespace Quadetro.Phone.Model
{
    public enum CourierTaskStatus
    {
        Unknown = 0,
        Open = 1,
        Closed = 2,
        Cancelled = 3,
        NotCompleted = 4,
        EnteredInError = 5,
        Canceled = Cancelled,
        Completed = Closed,
        Collected = Closed
    }
}
