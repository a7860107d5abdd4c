/*
 * Data holder for a scheme: an id plus update entities, product groups and a format expression,
 * all held as text.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class Scheme
    {
        public int Id { get; set; }
        public string UpdateEntities { get; set; }
        public string ProductGroups { get; set; }
        public string FormatRegExpression { get; set; }
    }
}
