/*
 * Pairs a courier id, held as text, with an image string.
 */
namespace Quadetro.Phone.Model.Profile
{
    public class CourierImage
    {
        public string CourierId { get; set; }
        public string Image { get; set; }
    }
}
