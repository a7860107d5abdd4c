/*
 * Request body with AWB and CompanyId, both as strings.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class ShipmentProfilingRequest
    {
        public string AWB { get; set; }
        public string CompanyId { get; set; }
    }
}
