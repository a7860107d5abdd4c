/*
 * Geocodes free-text addresses through the Bing Maps REST Locations service and maps each returned
 * resource to an AddressSearchItem. When the tracker has a fix, its position is sent as
 * userLocation to bias the query. RestWebClient deserializes the JSON reply into the nested
 * BingMaps classes below. Results come back as a lazy Select over the single resource set, or null
 * when the reply does not hold exactly one set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Logging;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.WebService.Client;
using MvvmCross;
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.AddressSearch
{
    public class BingAddressSearchEngine : IAddressSearchEngine
    {
        private const string ApiKey = "YOUR_BING_MAPS_API_KEY";
        private readonly ILocationTracker _locationTracker;

        public BingAddressSearchEngine(ILocationTracker locationTracker)
        {
            _locationTracker = locationTracker;
        }

        public string Name
        {
            get
            {
                return "Bing Maps";
            }
        }

        public async Task<IEnumerable<AddressSearchItem>> SearchAsync(string address)
        {
            // The last fix is read once. With no fix the request omits userLocation; otherwise
            // latitude and longitude are joined with a comma. The address is escaped so spaces and
            // ampersands cannot break the query string.
            var location = _locationTracker.LastLocation;
            var client = new RestWebClient<BingMapsResult>(location == null
                    ? new Uri(string.Format("http://dev.virtualearth.net/REST/v1/Locations?addressLine={0}&o=json&key={1}",
                        Uri.EscapeDataString(address), ApiKey))
                    : new Uri(string.Format("http://dev.virtualearth.net/REST/v1/Locations?addressLine={0}&o=json&userLocation={1}&key={2}",
                        Uri.EscapeDataString(address), location.Latitude + "," + location.Longitude, ApiKey)));
            
            var results = await client.GetResponse();
            // The null-conditional chain gives a null Length when the reply or resourceSets is
            // missing. That case, zero sets and several sets all fall through to return null
            // rather than an empty list.
            if (results?.resourceSets?.Length == 1)
            {
                // Select is deferred, so Convert runs only as the caller enumerates. A malformed
                // resource therefore fails during enumeration, not inside this method.
                return results.resourceSets[0].resources.Select(s => Convert(s));
            }
            return null;
        }

        private AddressSearchItem Convert(BingMapsResource resource)
        {
            // Coordinate index 0 is taken as latitude and index 1 as longitude.
            return new AddressSearchItem
            {
                Address = resource.name,
                Latitude = resource.point.coordinates[0],
                Longitude = resource.point.coordinates[1],
            };
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Property names are lower-case to match the reply's JSON keys; this class reads only
        /// resourceSets.
        /// </summary>
        public class BingMapsResult
        {
            public string authenticationResultCode { get; set; }
            public string brandLogoUri { get; set; }
            public string copyright { get; set; }
            public BingMapsResourceSet[] resourceSets { get; set; }
        }

        public class BingMapsResourceSet
        {
            public int estimatedTotal { get; set; }
            public BingMapsResource[] resources { get; set; }
        }

        public class BingMapsResource
        {
            public string name { get; set; }
            public BingMapsPoint point { get; set; }
        }

        public class BingMapsPoint
        {
            public string type { get; set; }
            public string[] coordinates { get; set; }
        }
    }
}
