/*
 * Data holder pairing a product group with a type, both text.
 */
namespace Quadetro.Phone.Model.Settings
{
    public class ProductType
    {
        public string ProductGroup { get; set; }
        public string Type { get; set; }
    }
}
