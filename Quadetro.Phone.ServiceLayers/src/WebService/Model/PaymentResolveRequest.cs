/*
 * Request body that pairs an integer id with a string of data.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class PaymentResolveRequest
    {
        public int Id { get; set; }
        public string Data { get; set; }
    }
}
