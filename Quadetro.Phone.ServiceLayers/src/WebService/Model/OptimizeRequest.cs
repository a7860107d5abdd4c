/*
 * Start coordinates for a request body, longitude and latitude as doubles.
 */
namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public class OptimizeRequest
    {
        public double StartLongitude { get; set; }
        public double StartLatitude { get; set; }
    }
}
