/*
 * Request body that carries an array of string ids under Id.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class PaymentRefreshItemRequest
    {
        public string[] Id { get; set; }
    }
}
