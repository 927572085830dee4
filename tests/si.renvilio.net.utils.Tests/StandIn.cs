using System;
using System.Diagnostics;
using System.IO;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>Starts a Python stand-in from stubs/ on a port of 127.0.0.1 and stops it when disposed.</summary>
    sealed class StandIn : IDisposable
    {
        readonly Process process;

        public StandIn(string script, int port)
        {
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", script)}\" {port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var firstLine = process.StandardOutput.ReadLineAsync();
            if (!firstLine.Wait(TimeSpan.FromSeconds(20)) || firstLine.Result != "listening")
                throw new InvalidOperationException(script + " did not start");
        }

        public static string Root
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (!File.Exists(Path.Combine(dir.FullName, "Backend.sln"))) dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "utils-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public void Dispose()
        {
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
        }
    }
}
