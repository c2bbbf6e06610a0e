/*
 * Describes a header button through three strings from JSON: font family, text and a callback
 * name.
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class HeaderButton
    {
        [JsonProperty("fontFamily")]
        public string FontFamily { get; set; }

        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("callback")]
        public string Callback { get; set; }
    }
}
