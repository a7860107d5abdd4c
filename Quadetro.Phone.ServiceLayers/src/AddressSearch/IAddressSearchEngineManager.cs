/*
 * Exposes the available search engines and a settable default engine chosen among them.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.ServiceLayers.AddressSearch
{
    public interface IAddressSearchEngineManager
    {
        IEnumerable<IAddressSearchEngine> SearchEngines { get; }
        IAddressSearchEngine DefaultSearchEngine { get; set; }
    }
}
