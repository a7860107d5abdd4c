/*
 * Contract for an address geocoder: a display Name, which the manager persists as the default
 * choice, and an asynchronous free-text search.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Quadetro.Phone.Model;

namespace Quadetro.Phone.ServiceLayers.AddressSearch
{
    public interface IAddressSearchEngine
    {
        string Name { get; }
        Task<IEnumerable<AddressSearchItem>> SearchAsync(string address);
    }
}
