/*
 * Thin static wrappers over Newtonsoft.Json's JsonConvert that turn an object into JSON text and
 * back into a chosen type T.
 */
using Newtonsoft.Json;

namespace Quadetro.Phone.Core.NavigationParameters
{
    public static class JsonSerializer
    {
        public static string Serialize(object parameters)
        {
            return JsonConvert.SerializeObject(parameters);
        }

        public static T Deserialise<T>(string serialized)
        {
            return JsonConvert.DeserializeObject<T>(serialized);
        }
    }
}
