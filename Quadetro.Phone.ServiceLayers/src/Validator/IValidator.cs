/*
 * One shipment number check that returns a bool and can rewrite the number through its ref
 * parameter.
 */
namespace Quadetro.Phone.ServiceLayers.Validator
{
    public interface IValidator
    {
        bool ValidShipmentNum(string updateEntity, string productGroup, ref string shipmentNum);
    }
}
