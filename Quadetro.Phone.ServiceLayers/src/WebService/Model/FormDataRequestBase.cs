/*
 * String dictionary underlying the form requests. Set adds or overwrites a key, and Get returns an
 * empty string for a missing key instead of throwing.
 */
using System.Collections.Generic;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    public abstract class FormDataRequestBase : Dictionary<string, string>
    {
        /// <summary>
        /// Internal, so only types in this assembly can derive from it.
        /// </summary>
        internal FormDataRequestBase()
        {

        }

        protected void Set(string key, string value)
        {
            if (!ContainsKey(key))
            {
                Add(key, value);
                return;
            }

            this[key] = value;
        }

        protected string Get(string key)
        {
            if (ContainsKey(key))
            {
                return this[key];
            }

            return string.Empty;
        }
    }
}
