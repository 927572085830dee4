/*
 * Loads proxy settings from a text file of key|value lines: addr, cred, user and pass. Lines that
 * do not split into exactly two non-empty parts are skipped, as are unknown keys. A repeated key
 * keeps its last value.
 */
using System;
using System.IO;

namespace si.renvilio.net.utils.general {
	public class ProxyConfigModel {
		/// <summary>
		/// Returns true when reading finishes; a missing file, or a cred value other than true or
		/// false, throws instead.
		/// </summary>
		public bool LoadFromFile(string file) {
			var lines = File.ReadAllLines(file);
			foreach (var line in lines) {
				var pair = line.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
				if (pair.Length != 2) {
					continue;
				}
				switch (pair[0]) {
					case "addr":
						this.address = pair[1];
						break;
					case "cred":
						this.defaultCredentials = bool.Parse(pair[1]);
						break;
					case "user":
						this.username = pair[1];
						break;
					case "pass":
						this.password = pair[1];
						break;
				}
			}
			return true;
		}
		public string address { get; set; } = "";
		public bool defaultCredentials { get; set; } = false;
		public string username { get; set; } = "";
		public string password { get; set; } = "";
	}
}
