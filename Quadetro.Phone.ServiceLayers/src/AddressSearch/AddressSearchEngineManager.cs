/*
 * Holds the fixed pair of address search engines, Google first and Bing second, and tracks which
 * one is the default. The default is restored by name from settings when the manager is built and
 * is written back by name each time it is set, so the choice survives restarts. Both engines share
 * the injected location tracker.
 */
using System.Collections.Generic;
using System.Linq;
using Quadetro.Phone.Model;
using Quadetro.Phone.ServiceLayers.LocationTracking;
using Quadetro.Phone.ServiceLayers.Settings;
using Quadetro.Phone.ServiceLayers.WebService.Client;

namespace Quadetro.Phone.ServiceLayers.AddressSearch
{
    public class AddressSearchEngineManager : IAddressSearchEngineManager
    {
        private const string DefaultSearchEngineSettingKey = "DefaultAddressSearchEngine";
        private readonly ISettingsProvider _settingsProvider;

        private IAddressSearchEngine[] _searchEngines;
        private IAddressSearchEngine _defaultSearchEngine;

        public AddressSearchEngineManager(ISettingsProvider settingsProvider, ILocationTracker locationTracker)
        {
            _settingsProvider = settingsProvider;

            _searchEngines = new IAddressSearchEngine[]
            {
                new GoogleAddressSearchEngine(locationTracker),
                new BingAddressSearchEngine(locationTracker),
            };

            // Matches the saved setting against each engine's Name and falls back to the first
            // engine, Google, when no engine matches. For example, a saved "Bing Maps" selects the
            // second engine, and any unknown text selects Google.
            _defaultSearchEngine = _searchEngines.FirstOrDefault(s => s.Name == settingsProvider.GetString(DefaultSearchEngineSettingKey)) ?? _searchEngines.First();
        }

        public IAddressSearchEngine DefaultSearchEngine
        {
            get
            {
                return _defaultSearchEngine;
            }
            set
            {
                _defaultSearchEngine = value;
                // Only the Name is persisted, because that is what the constructor matches on. A
                // null value throws here when Name is read, after the field has already been
                // replaced.
                _settingsProvider.SaveString(DefaultSearchEngineSettingKey, _defaultSearchEngine.Name);
            }
        }

        public IEnumerable<IAddressSearchEngine> SearchEngines
        {
            get
            {
                return _searchEngines;
            }
        }
    }
}
