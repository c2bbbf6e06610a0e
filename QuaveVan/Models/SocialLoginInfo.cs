/*
 * Social login profile. Sub, GivenName and FamilyName are read-only aliases of Id, FirstName and
 * LastName, so serializing writes each value under two keys; for example, an Id of "42" gives both
 * "id":"42" and "sub":"42".
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class SocialLoginInfo
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        /// <summary>
        /// No setter, so on deserialization "sub" is ignored and only "id" sets the value.
        /// </summary>
        [JsonProperty("sub")]
        public string Sub
        {
            get { return Id; }
        }

        [JsonProperty("given_name")]
        public string GivenName
        {
            get { return FirstName; }
        }

        [JsonProperty("family_name")]
        public string FamilyName
        {
            get { return LastName; }
        }

        [JsonProperty("idToken")]
        public string IdToken { get; set; }
    }
}
