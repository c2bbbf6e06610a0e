/*
 * Envelope for JSON messages with a web view: a string key, an untyped payload and a promise id.
 */
using Microsoft.Maui.Networking;
using Newtonsoft.Json;

namespace QuaveVan.Models
{
    public class DorbeRioWebViewMessage
    {
        [JsonProperty("key")]
        public string Key { get; set; }

        [JsonProperty("payload")]
        public object Payload { get; set; }

        [JsonProperty("promiseId")]
        public string PromiseId { get; set; }
    }
}
