/*
 * Describes one HttpIOClient call: path or absolute URL, auth scheme and token (both needed),
 * extra headers, JSON body, and which response reads to perform.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace si.renvilio.net.utils.http {
	public class HttpIORequest {
		public string url { get; set; } = "";
		public string authScheme { get; set; } = "";
		public string authToken { get; set; } = "";
		public Dictionary<string, List<string>> headers { get; set; }
		public string body { get; set; } = "";
		public bool jsonDeserialize { get; set; } = true;
		public bool readAsString { get; set; } = true;
		public bool readAsByteArray { get; set; }
	}
}
