/*
 * Identifies an upcoming task by numeric type and external id.
 */
namespace Quadetro.Phone.Model
{
    public class NextTask
    {
        public int TaskType { get; set; }

        public string ExternalId { get; set; }
    }
}
