/*
 * Settings HttpIOClient reads when building its client: proxy, cookie and credential handler
 * flags, a 30-second timeout, and a base address prefixed to relative paths.
 */
using System;
using System.Security.Authentication;

namespace si.renvilio.net.utils.http {
	public class HttpIOClientOptions {
		public string baseUrl { get; set; } = "";
		public bool useProxyServer { get; set; }
		public bool useCookies { get; set; }
		public bool useDefaultCredentials { get; set; }
		public SslProtocols sslProtocols { get; set; } = SslProtocols.Tls11 | SslProtocols.Tls12;
		public TimeSpan timeout { get; set; } = TimeSpan.FromSeconds(30);
	}
}
