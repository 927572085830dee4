/*
 * Runs a Python script from the repository's stubs folder as a child process, waits for it to
 * announce that it is listening, and kills it on Dispose; subclasses parse FirstLine for the
 * address they need.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>Starts a Python stand-in from stubs/ on 127.0.0.1 and stops it when disposed.</summary>
    public class StandIn : IDisposable
    {
        readonly Process process;

        /// <summary>The line the stand-in prints once it listens.</summary>
        protected readonly string FirstLine;

        public StandIn(string script, object args)
        {
            // The script path is quoted so that spaces in the checkout path survive; args is
            // formatted through string interpolation, so any object can be passed.
            process = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Root, "stubs", script)}\" {args}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            var firstLine = process.StandardOutput.ReadLineAsync();
            // Fails if no line arrives within 20 seconds or if the line does not start with
            // "listening"; a null line from ReadLineAsync at end of stream also counts as a
            // failure.
            if (!firstLine.Wait(TimeSpan.FromSeconds(20)) || !(firstLine.Result ?? "").StartsWith("listening"))
                throw new InvalidOperationException(script + " did not start");
            FirstLine = firstLine.Result;
        }

        public static string Root
        {
            get
            {
                // Walks up from the test binaries, one parent folder at a time, until it finds the
                // folder that holds Backend.sln.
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
            // Kills the process only if it is still running, then waits up to 5 seconds for it to
            // exit.
            if (!process.HasExited) process.Kill();
            process.WaitForExit(5000);
        }
    }
}
