using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;

namespace DradaTec.Tests
{
    /// <summary>
    /// Starts a Python stand-in from stubs/ on 127.0.0.1 and waits for its "listening on" line,
    /// which names the port; port 0 lets it pick a free one.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        readonly Process server;
        public int Port { get; }

        protected StandIn(string script, int port)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, script);
            server = Process.Start(new ProcessStartInfo("python3", "\"" + path + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            var line = server.StandardOutput.ReadLineAsync();
            if (!line.Wait(10000) || line.Result == null)
                throw new InvalidOperationException(script + " did not start");
            Port = int.Parse(line.Result.Substring(line.Result.LastIndexOf(':') + 1));
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }
    }

    public sealed class EcrTerminal : StandIn
    {
        public EcrTerminal() : base("ecr_terminal.py", 0) { }
    }

    /// <summary>On the port of App.config's VIESCheckVatUrl.</summary>
    public sealed class ViesServer : StandIn
    {
        public ViesServer() : base("vies_server.py", new Uri(ConfigurationManager.AppSettings["VIESCheckVatUrl"]).Port) { }
    }
}
