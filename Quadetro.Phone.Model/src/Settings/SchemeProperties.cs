/*
 * Data holder for one scheme property: the scheme's id, a priority, an expected result and a
 * value.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class SchemeProperties
    {
        public int SchemeId { get; set; }
        public int Priority { get; set; }
        public string ExpectedResult { get; set; }
        public string PropertyValue { get; set; }
    }
}
