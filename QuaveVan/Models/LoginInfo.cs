/*
 * Login result read from JSON, with a token, a social-login string, and user and extra data left
 * untyped.
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class LoginInfo
    {
        [JsonProperty("user")]
        public object User { get; set; }

        [JsonProperty("token")]
        public string Token { get; set; }

        [JsonProperty("socialLogin")]
        public string SocialLogin { get; set; }

        [JsonProperty("extra")]
        public object Extra { get; set; }
    }
}
