/*
 * An empty subclass of IKnowYourCustomerProvider with only a parameterless constructor.
 */
namespace Quadetro.Phone.ServiceLayers.KnowYourCustomer
{
    public class KnowYourCustomerProvider : IKnowYourCustomerProvider
    {

        public KnowYourCustomerProvider()
        {

        }
    }
}
