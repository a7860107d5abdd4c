/*
 * Authentication form fields kept as entries of the underlying string dictionary, with each
 * property reading and writing one key. The object is itself a sequence of key-value pairs, so it
 * can be passed to the form-data RestWebClient constructor and sent URL-encoded. Only keys that
 * were set are present, and an unset property reads as an empty string.
 */
using System.Runtime.Serialization;

namespace Quadetro.Phone.ServiceLayers.WebService.Model
{
    /// <summary>
    /// Each DataMember name equals the dictionary key its accessors use, so both views of the
    /// object name a field the same way.
    /// </summary>
    [DataContract]
    internal sealed class AuthenticateRequest : FormDataRequestBase
    {
        [DataMember(Name = "username")]
        public string UserName
        {
            get { return Get("username"); }
            set { Set("username", value); }
        }

        [DataMember(Name = "password")]
        public string Password
        {
            get { return Get("password"); }
            set { Set("password", value); }
        }

        [DataMember(Name = "grant_type")]
        public string GrantType
        {
            get { return Get("grant_type"); }
            set { Set("grant_type", value); }
        }

        [DataMember(Name = "client_id")]
        public string ClientId
        {
            get { return Get("client_id"); }
            set { Set("client_id", value); }
        }

        [DataMember(Name = "client_secret")]
        public string ClientSecret
        {
            get { return Get("client_secret"); }
            set { Set("client_secret", value); }
        }

        [DataMember(Name = "device_id")]
        public string DeviceId
        {
            get { return Get("device_id"); }
            set { Set("device_id", value); }
        }

        [DataMember(Name = "app_version")]
        public string AppVersion
        {
            get { return Get("app_version"); }
            set { Set("app_version", value); }
        }

        [DataMember(Name = "refresh_token")]
        public string RefreshToken
        {
            get { return Get("refresh_token"); }
            set { Set("refresh_token", value); }
        }
    }
}
