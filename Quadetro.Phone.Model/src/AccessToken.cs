using System;
using Newtonsoft.Json;

namespace Quadetro.Phone.Model
{
    /// <summary>
    /// OAuth2 token reply of the back end (/ecourier/token); the JSON names are the server's.
    /// </summary>
    public class AccessToken
    {
        [JsonProperty("access_token")]
        public string Token { get; set; }

        [JsonProperty("token_type")]
        public string TokenType { get; set; }

        [JsonProperty(".expires")]
        public DateTime Expires { get; set; }

        [JsonProperty("refresh_token")]
        public string RefreshToken { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("courierName")]
        public string CourierName { get; set; }
    }
}
