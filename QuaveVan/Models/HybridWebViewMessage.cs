/*
 * JSON message the web page sends to the native side, naming a registered function, its argument
 * and an optional promise id.
 */
using Newtonsoft.Json;

namespace QuaveVan.Models
{
	public class HybridWebViewMessage
	{
		[JsonProperty("key")]
		public string Key { get; set; }

		[JsonProperty("payload")]
		public object Payload { get; set; }

		[JsonProperty("promiseId")]
		public string PromiseId { get; set; }
	}
}
