/*
 * Carry one HttpService call and its result. The request names the URL, the method variant that
 * also picks the body encoding, optional headers and which body reads to perform. The response
 * echoes url, method and request headers, and adds status, response headers and content.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;

namespace si.renvilio.net.utils.general {
	public class HttpRequestModel {
		public string url { get; set; } = "";
		public HttpMethodEnum method { get; set; } = HttpMethodEnum.GET;
		/// <summary>
		/// Null leaves the client's default headers from the previous request untouched.
		/// </summary>
		public Dictionary<string, List<string>> requestHeaders { get; set; } = null;
		public string bodyString { get; set; } = "";
		public MultipartFormDataContent bodyMultipart { get; set; } = null;
		public bool readAsJson { get; set; } = false;
		public bool readAsString { get; set; } = true;
		public bool readAsByteArray { get; set; } = false;
		public bool deserialize { get; set; } = true;
	}

	public class HttpResponseModel {
		public string url { get; set; } = "";
		public HttpMethodEnum method { get; set; } = HttpMethodEnum.GET;
		public Dictionary<string, List<string>> requestHeaders { get; set; } = null;
		public Dictionary<string, List<string>> responseHeaders { get; set; } = null;
		public bool success { get; set; } = false;
		public HttpStatusCode statusCode { get; set; } = HttpStatusCode.BadRequest;
		public string statusLine { get; set; } = "";
		public string contentString { get; set; } = null;
		public byte[] contentByteArray { get; set; } = null;
		public object contentObject { get; set; } = null;
	}
}
