// Stand-in for the WMI providers that answer System.Management on Windows. Win32_Printer comes
// from CUPS through its command-line client (lpstat lists the printers and the default, lpoptions -d
// sets the user's default, as SetDefaultPrinter does on Windows). Win32_DiskDrive and
// Win32_PhysicalMedia come from the Linux block devices under /sys/block; the environment variable
// SYSTEM_MANAGEMENT_ROOT moves that root folder (default "/"), so a test can point it at a fake tree.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace System.Management
{
    static class Providers
    {
        internal static List<ManagementObject> Select(string className, string property, string value)
        {
            IEnumerable<Dictionary<string, object>> all;
            switch (className.ToLowerInvariant())
            {
                case "win32_printer": all = Printers(); break;
                case "win32_diskdrive": all = Disks().Select(d => Props("DeviceID", d[0], "InterfaceType", d[1])); break;
                case "win32_physicalmedia": all = Disks().Select(d => Props("Tag", d[0], "SerialNumber", d[2])); break;
                default: throw new ArgumentException("Invalid class: " + className);
            }
            return all.Where(p => property == null || string.Equals(Convert.ToString(p[property]), value, StringComparison.OrdinalIgnoreCase))
                .Select(p => new ManagementObject(className, p)).ToList();
        }

        internal static ManagementBaseObject Invoke(ManagementObject target, string methodName)
        {
            if (!target.ClassName.Equals("Win32_Printer", StringComparison.OrdinalIgnoreCase) || !methodName.Equals("SetDefaultPrinter", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid method: " + methodName);
            uint returnValue = (uint)Run("lpoptions", "-d \"" + target["Name"] + "\"", out _, out _);
            return new ManagementBaseObject("__PARAMETERS", Props("ReturnValue", returnValue));
        }

        static List<Dictionary<string, object>> Printers()
        {
            var printers = new List<Dictionary<string, object>>();
            if (Run("lpstat", "-l -p", out string list, out string error) != 0 && !error.Contains("No destinations"))
                throw new Exception(error.Trim());
            Run("lpstat", "-d", out string defaultLine, out _);
            string defaultName = defaultLine.Contains(": ") ? defaultLine.Substring(defaultLine.IndexOf(": ") + 2).Trim() : null;
            foreach (string line in list.Split('\n'))
            {
                if (line.StartsWith("printer "))
                {
                    string name = line.Split(' ')[1];
                    printers.Add(Props("Name", name, "Default", name == defaultName, "Location", ""));
                }
                else if (line.Trim().StartsWith("Location:"))
                    printers.Last()["Location"] = line.Trim().Substring("Location:".Length).Trim();
            }
            return printers;
        }

        /// <summary>
        /// Each disk as { DeviceID, InterfaceType, SerialNumber }. The bus is read from the device's
        /// place in the sysfs tree, the serial from the nearest "serial" file on the way up (the disk
        /// itself, its NVMe controller, or the USB device that holds it).
        /// </summary>
        static IEnumerable<string[]> Disks()
        {
            string sys = Path.Combine(Environment.GetEnvironmentVariable("SYSTEM_MANAGEMENT_ROOT") ?? "/", "sys");
            string block = Path.Combine(sys, "block");
            if (!Directory.Exists(block))
                yield break;
            string realSys = RealPath(sys);
            foreach (string entry in Directory.GetFileSystemEntries(block).OrderBy(e => e, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(entry);
                // Virtual devices (loop, ram, zram, device-mapper) have no device link; sr* are optical drives.
                if (!Directory.Exists(Path.Combine(entry, "device")) || name.StartsWith("sr"))
                    continue;
                string real = RealPath(entry);
                string place = real.Substring(Math.Min(realSys.Length, real.Length));
                string type = place.Contains("/usb") ? "USB" : place.Contains("/ata") ? "IDE" : "SCSI";
                string serial = null;
                for (string dir = real; serial == null && dir.Length > realSys.Length; dir = Path.GetDirectoryName(dir))
                    if (File.Exists(Path.Combine(dir, "serial")))
                        serial = File.ReadAllText(Path.Combine(dir, "serial")).Trim();
                yield return new[] { "/dev/" + name, type, serial };
            }
        }

        static Dictionary<string, object> Props(params object[] pairs)
        {
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2)
                props[(string)pairs[i]] = pairs[i + 1];
            return props;
        }

        static int Run(string file, string arguments, out string output, out string error)
        {
            var start = new ProcessStartInfo(file, arguments)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = Encoding.UTF8
            };
            start.EnvironmentVariables["LC_ALL"] = "C";
            using (Process process = Process.Start(start))
            {
                var stdout = process.StandardOutput.ReadToEndAsync();
                var stderr = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(15000))
                {
                    process.Kill();
                    throw new TimeoutException(file + " did not answer");
                }
                output = stdout.Result;
                error = stderr.Result;
                return process.ExitCode;
            }
        }

        [DllImport("libc")]
        static extern IntPtr realpath(string path, IntPtr resolved);

        [DllImport("libc")]
        static extern void free(IntPtr pointer);

        static string RealPath(string path)
        {
            IntPtr resolved = realpath(path, IntPtr.Zero);
            if (resolved == IntPtr.Zero)
                return path;
            try { return Marshal.PtrToStringAnsi(resolved); }
            finally { free(resolved); }
        }
    }
}
