/*
 * Data holder pairing a branch's numeric id with a name.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class Branch
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
