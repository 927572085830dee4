/*
 * Runs one server process per test class on a loopback port and feeds it a table file that tests
 * rewrite to change what it reports. It also offers helpers to start extra servers, build
 * configured panels, run the out-of-context queries in a separate AppDomain, pick free ports and
 * poll for conditions. Test parallelization is turned off for the whole assembly, so two tests
 * never rewrite the shared table at the same time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace brivatia.online.sync.client.panel.Tests
{
    /// <summary>Starts the sync server stand-in on a free port of 127.0.0.1 with its own table.</summary>
    public sealed class SyncServerFixture : IDisposable
    {
        public readonly int Port;
        /// <summary>
        /// This temporary file's path is given to the fixture's server and to the extra server in
        /// ServerGoesAway, and SetTable rewrites it in place.
        /// </summary>
        public readonly string Table = Path.GetTempFileName();
        readonly Process server;

        public SyncServerFixture()
        {
            Port = FreePort();
            SetTable("READY NOT_READY");
            server = Start(Port, Table);
        }

        public static Process Start(int port, string table)
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BrivatiaSyncServer.exe");
            // The server runs under mono. Start returns only after the server prints a line
            // starting with listening, or fails the assertion after 30 seconds; OutputDataReceived
            // fires only once BeginOutputReadLine has started reading.
            Process server = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\" {port} \"{table}\"") { UseShellExecute = false, RedirectStandardOutput = true });
            ManualResetEvent up = new ManualResetEvent(false);
            server.OutputDataReceived += (s, e) => { if (e.Data?.StartsWith("listening") == true) up.Set(); };
            server.BeginOutputReadLine();
            Assert.True(up.WaitOne(30000), "stand-in did not start");
            return server;
        }

        /// <summary>Connection and partnership status the stand-in pushes for year 2026.</summary>
        public void SetTable(string status) =>
            File.WriteAllText(Table, $"12345678 2026 3.6.1 2026 10 {status}\n12345678 2027 3.6.1 2026 100 CONNECTION_STATUS_CONNECTED NO_CFG\n");

        public CClientPanel Panel()
        {
            CClientPanel p = new CClientPanel();
            p.SetServer("127.0.0.1");
            p.SetPort(Port);
            p.SetDavcnaStevilka("12345678");
            p.SetYearCode("2026");
            p.SetParentProcess(Process.GetCurrentProcess().ProcessName);
            return p;
        }

        /// <summary>MaxVersionOutOfContext and PrimaryYearCodeOutOfContext as a host whose config points at the port.</summary>
        public static string[] OutOfContext(int port, string tax, string year)
        {
            string cfg = Path.GetTempFileName();
            File.WriteAllText(cfg, $"<configuration><appSettings><add key='brivatiaOnlineServerInfo' value='net.tcp://127.0.0.1:{port}/brivatiaOnlineServerInfo'/></appSettings></configuration>");
            // The child domain gets its own configuration file, so the panel created in Query
            // reads an appSettings address pointing at the given port instead of the test host's
            // configuration.
            AppDomain d = AppDomain.CreateDomain("host", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = cfg });
            d.SetData("args", new[] { tax, year });
            // Arguments and results cross the domain boundary through SetData and GetData;
            // afterwards the domain is unloaded and the config file deleted.
            d.DoCallBack(Query);
            string[] result = (string[])d.GetData("result");
            AppDomain.Unload(d);
            File.Delete(cfg);
            return result;
        }

        /// <summary>
        /// Static with no captured state, so DoCallBack can run it inside the other domain.
        /// </summary>
        static void Query()
        {
            string[] a = (string[])AppDomain.CurrentDomain.GetData("args");
            CClientPanel p = new CClientPanel();
            AppDomain.CurrentDomain.SetData("result", new[] { p.MaxVersionOutOfContext(a[0], a[1]), p.PrimaryYearCodeOutOfContext(a[0], a[1]) });
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port, which is read back and then
            // released for the caller.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public static void WaitFor(Func<bool> done, int ms = 20000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms) Thread.Sleep(100);
            // WaitFor checks once more after the loop, so a condition that turns true right at the
            // timeout still passes.
            Assert.True(done(), "timed out");
        }

        public void Dispose()
        {
            // Kill is wrapped because the process may already have exited.
            try { server.Kill(); } catch { }
            server.WaitForExit(5000);
            File.Delete(Table);
        }
    }
}
