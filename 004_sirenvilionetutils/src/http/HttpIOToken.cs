/*
 * Holds an auth scheme and token with timing fields; createdDate takes the UTC time at
 * construction.
 */
using System;

namespace si.renvilio.net.utils.http {
	public class HttpIOToken {
		public string scheme { get; set; } = "";
		public string token { get; set; } = "";
		public DateTime createdDate { get; set; } = DateTime.UtcNow;
		public long expires { get; set; } = 0;
		public DateTime expiresDate { get; set; } = DateTime.MinValue;
	}
}
