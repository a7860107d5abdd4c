/*
 * One address search result; its latitude and longitude are kept as text, not numbers.
 */
namespace Quadetro.Phone.Model
{
    public class AddressSearchItem
    {
        public string Address { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
    }
}
