/*
 * Data holder for a vehicle: id, name and default driver id.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class Vehicle
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int DefaultDriverId { get; set; }
    }
}
