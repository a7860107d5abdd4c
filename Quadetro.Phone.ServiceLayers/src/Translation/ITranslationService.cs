/*
 * One call that formats text for a key. Because the parameter list is params, it can be called
 * with no format arguments at all.
 */
namespace Quadetro.Phone.ServiceLayers.Translation
{
    public interface ITranslationService
    {
        string Format(string key, params object[] formatParams);
    }
}
