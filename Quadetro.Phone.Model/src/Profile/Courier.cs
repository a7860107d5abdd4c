/*
 * Data holder pairing a courier's numeric id with a name.
 */
namespace Quadetro.Phone.Model.Profile
{
    public class Courier
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
