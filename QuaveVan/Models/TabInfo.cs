/*
 * One tab definition from the configuration's tabs list: name, title, icon, route and whether it
 * shows a badge.
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class TabInfo
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("icon")]
        public string Icon { get; set; }

        [JsonProperty("route")]
        public string Route { get; set; }

        [JsonProperty("hasBadge")]
        public bool HasBadge { get; set; }
    }
}
