/*
 * Reports the process working directory and the executing assembly's version and file version,
 * exposed to COM through the _InfoService interface under a fixed GUID.
 */
using System;

namespace si.renvilio.net.utils.general {
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Runtime.InteropServices;

	/// <summary>
	/// ClassInterfaceType.None means COM callers reach these methods only through the implemented
	/// interface.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("0E23DEC6-079E-4752-948E-EEFC536FB257")]
	public class InfoService : _InfoService {
		public InfoService() {
		}
		public string GetCurrentDirectory() {
			return Directory.GetCurrentDirectory();
		}
		public string GetAssemblyVersion() {
			var assembly = Assembly.GetExecutingAssembly();
			return assembly.GetName().Version.ToString();
		}
		public string GetFileVersion() {
			var assembly = Assembly.GetExecutingAssembly();
            FileVersionInfo info = FileVersionInfo.GetVersionInfo(assembly.Location);
			return info.FileVersion;
		}
	}
}
