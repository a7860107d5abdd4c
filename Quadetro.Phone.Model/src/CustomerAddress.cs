/*
 * Data holder for a customer's contact and address, with every field but the coordinates held as
 * text.
 */
namespace Quadetro.Phone.Model
{
    public class CustomerAddress
    {
        /// <summary>
        /// Both coordinates are nullable, so an address can have no position while its text fields
        /// still hold values.
        /// </summary>
        public float? XCoordinate { get; set; }
        public float? YCoordinate { get; set; }
        public string ContactName { get; set; }
        public string Area { get; set; }
        public string Street { get; set; }
        public string BuildingNumber { get; set; }
        public string FloorNumber { get; set; }
        public string ApartmentNumber { get; set; }
        public string City { get; set; }
        public string POBox { get; set; }
        public string Entity { get; set; }
        public string PhoneNumber { get; set; }
        public string PhoneExtension { get; set; }
    }
}
