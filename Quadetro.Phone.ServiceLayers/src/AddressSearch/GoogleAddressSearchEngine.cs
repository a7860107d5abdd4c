/*
 * Geocodes an address through the Google Geocoding web service, passing the country code from
 * stored app settings as the region and, when available, the tracker's last position. The JSON
 * reply binds to the lower-case nested classes at the end of the file, and each result becomes an
 * AddressSearchItem. Outcomes are told apart by the status field: ZERO_RESULTS gives an empty
 * array, OK gives the converted results, and any other status throws.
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
using Newtonsoft.Json;

namespace Quadetro.Phone.ServiceLayers.AddressSearch
{
    public class GoogleAddressSearchEngine : IAddressSearchEngine
    {
        private const string ApiKey = "YOUR_GOOGLE_MAPS_API_KEY";
        private readonly ILocationTracker _locationTracker;
        private bool _shownError = false;

        public string Name
        {
            get
            {
                return "Google Maps";
            }
        }

        public GoogleAddressSearchEngine(ILocationTracker locationTracker)
        {
            _locationTracker = locationTracker;
        }

        public async Task<IEnumerable<AddressSearchItem>> SearchAsync(string address)
        {
            // The settings provider is resolved from the MvvmCross container on each call, so the
            // country code reflects the currently stored settings. Settings with EntityInformation
            // must already be loaded.
            var countryCode = MvvmCross.Mvx.IoCProvider.Resolve<ISettingsProvider>().GetQuadetroSettings().EntityInformation.CountryCode;
            var location = _locationTracker.LastLocation;
            // With a fix, the request adds latlng and sets sensor=true; without one, it sends
            // sensor=false and omits latlng.
            var client = new RestWebClient<GoogleGeoCodeResponse>(location == null 
                    ? new Uri(string.Format(
                        "https://maps.googleapis.com/maps/api/geocode/json?&address={0}&sensor=false&key={1}&region={2}",
                        Uri.EscapeDataString(address), ApiKey, countryCode))
                    : new Uri(string.Format(
                        "https://maps.googleapis.com/maps/api/geocode/json?&address={0}&latlng={1}&sensor=true&key={2}&region={3}",
                        Uri.EscapeDataString(address), location.Latitude + "," + location.Longitude, ApiKey, countryCode)));

           var results = await client.GetResponse();
           // No matches counts as success and returns an empty array, which callers can tell apart
           // from a failure.
           if (results.status == "ZERO_RESULTS") return new AddressSearchItem[0];
            // Any other non-OK status surfaces as an exception that carries the status text.
            if (results.status != "OK") throw new Exception("API error: " + results.status);
            // An OK reply without a results array returns null; otherwise conversion is deferred
            // until the caller enumerates.
            return results.results?.Select(Convert);
        }

        public override string ToString()
        {
            return Name;
        }

        private AddressSearchItem Convert(results item)
        {
            // lat and lng are copied straight from the JSON geometry.location object.
            return new AddressSearchItem()
            {
                Address = item.formatted_address,
                Latitude = item.geometry.location.lat,
                Longitude = item.geometry.location.lng,
            };
        }

/// <summary>
/// Property names mirror the JSON keys. SearchAsync and Convert read only status, results,
/// formatted_address and geometry.location.
/// </summary>
public class GoogleGeoCodeResponse
{
    public string status { get; set; }
    public results[] results { get; set; }
}

public class results
{
    public string formatted_address { get; set; }
    public geometry geometry { get; set; }
    public string[] types { get; set; }
    public address_component[] address_components { get; set; }
}

public class geometry
{
    public string location_type { get; set; }
    public location location { get; set; }
}

public class location
{
    public string lat { get; set; }
    public string lng { get; set; }
}

public class address_component
{
    public string long_name { get; set; }
    public string short_name { get; set; }
    public string[] types { get; set; }
}

    }
}
