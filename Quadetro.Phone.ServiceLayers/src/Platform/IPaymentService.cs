/*
 * One call that acts on a payment type given as a string, with no result.
 */
namespace Quadetro.Phone.ServiceLayers.Platform
{
    public interface IPaymentService
    {
        void PaymentMethod(string paymentType);
    }
}
