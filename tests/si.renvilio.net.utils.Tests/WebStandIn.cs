using System;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>Starts stubs/BentralEllyBizBox/server.py on a free 127.0.0.1 port and stops it after.</summary>
    public class WebStandIn : IDisposable
    {
        readonly Process process;
        public string Url { get; }

        public WebStandIn()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "BentralEllyBizBox", "server.py")))
                dir = Path.GetDirectoryName(dir) ?? throw new FileNotFoundException("stubs/BentralEllyBizBox/server.py");
            process = Process.Start(new ProcessStartInfo("python3", "server.py --port 0")
            {
                WorkingDirectory = Path.Combine(dir, "stubs", "BentralEllyBizBox"),
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            var line = Task.Run(() => process.StandardOutput.ReadLine());
            if (!line.Wait(TimeSpan.FromSeconds(15)) || line.Result == null)
                throw new TimeoutException("stand-in did not start");
            Url = line.Result.Substring(line.Result.IndexOf("http://", StringComparison.Ordinal));
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
        }
    }
}
