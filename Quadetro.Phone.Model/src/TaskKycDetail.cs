/*
 * Single know-your-customer answer, stored as a name/value string pair.
 */
namespace Quadetro.Phone.Model
{
    public sealed class TaskKycDetail
    {
        public string PropertyName { get; set; }

        public string PropertyValue { get; set; }
    }
}
