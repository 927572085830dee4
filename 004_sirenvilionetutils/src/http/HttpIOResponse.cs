/*
 * Result of an HttpIOClient call. statusCode defaults to BadRequest and success to false, which is
 * what an exception response carries alongside isException and the caught exception.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace si.renvilio.net.utils.http {
	public class HttpIOResponse {
		public string url { get; set; } = "";
		public HttpStatusCode statusCode { get; set; } = HttpStatusCode.BadRequest;
		public string statusLine { get; set; }
		public bool success { get; set; } = false;
		public Dictionary<string, List<string>> headers { get; set; }
		public bool isException { get; set; } = false;
		public Exception exception { get; set; }
		public string contentString { get; set; } = null;
		public byte[] contentByteArray { get; set; } = null;
	}
}
