/*
 * An empty class with no members, used as the base of KnowYourCustomerProvider.
 */
namespace Quadetro.Phone.ServiceLayers.KnowYourCustomer
{
    public class IKnowYourCustomerProvider
    {
    }
}
