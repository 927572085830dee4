/*
 * Settings consumed by HttpService.Open: proxy, cookie and default-credential flags for the
 * handler, TLS protocols set process-wide, and a one-minute client timeout.
 */
using System;
using System.Net;

namespace si.renvilio.net.utils.general {
	public class HttpOptionsModel {
		public string baseUrl { get; set; } = "";
		public bool useProxyServer { get; set; } = false;
		public bool useCookies { get; set; } = false;
		public bool useDefaultCredentials { get; set; } = false;
		public SecurityProtocolType sslProtocols { get; set; } = SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
		public TimeSpan timeout { get; set; } = new TimeSpan(0, 1, 0);
	}
}
