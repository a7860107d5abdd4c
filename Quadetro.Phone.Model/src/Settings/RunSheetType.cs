/*
 * Data holder pairing a run sheet type's id with its description.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class RunSheetType
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
