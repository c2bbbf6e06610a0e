/*
 * Request to navigate a named tab to a URL; IsRoot is a boolean flag that travels with the
 * request.
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class NavigateTabInfo
    {
        [JsonProperty("url")]
        public string Url { get; set; }

        [JsonProperty("tabName")]
        public string TabName { get; set; }

        [JsonProperty("isRoot")]
        public bool IsRoot { get; set; }
    }
}
