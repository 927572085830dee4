/*
 * Test fixtures that start the external processes the MelnonoMoneta tests talk to, and tear them
 * down afterwards. MonetaStandIn runs a Python SOAP server and reads its port from the first line
 * the server prints. SqlServerStandIn picks a free port itself, runs a .NET server under mono and
 * builds a SQL Server connection string to it. Both find the stubs folder by walking up from the
 * test binaries.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace MelnonoMoneta.Tests
{
    /// <summary>Starts the Moneta SOAP stand-in (stubs/MonetaSoap) on a free port of 127.0.0.1.</summary>
    public sealed class MonetaStandIn : IDisposable
    {
        readonly Process process;
        public string Endpoint { get; }

        public MonetaStandIn()
        {
            string script = Path.Combine(Root(), "stubs", "MonetaSoap", "moneta_soap.py");
            // --port 0 lets the server choose a free port; --pin 1234 is the PIN the tests pass to
            // Construct.
            process = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --port 0 --pin 1234")
                { UseShellExecute = false, RedirectStandardOutput = true });
            var line = process.StandardOutput.ReadLineAsync();
            if (!line.Wait(15000)) throw new TimeoutException("Moneta stand-in did not start");
            // The port is the last space-separated word of the first output line.
            Endpoint = "http://127.0.0.1:" + line.Result.Split(' ').Last() + "/public.asmx";
        }

        /// <summary>The customer pays the transaction on the phone.</summary>
        public void Pay(string transactionId, string details) =>
            new WebClient().UploadString(Endpoint.Replace("public.asmx", "pay?transactionId=" + transactionId + details), "");

        public void Dispose()
        {
            process.Kill();
            // After Kill, waits at most five seconds for the process to exit.
            process.WaitForExit(5000);
        }

        internal static string Root()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }

    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port of 127.0.0.1, over the PostgreSQL
    /// that SQLSTUB_PG names; the login it hands on is sa/sa, or SQLSTUB_USER and SQLSTUB_PASSWORD.
    /// </summary>
    [CollectionDefinition("SqlServer")]
    public class SqlServerCollection : ICollectionFixture<SqlServerStandIn> { }

    public sealed class SqlServerStandIn : IDisposable
    {
        readonly Process process;
        public string ConnectionString { get; }
        /// <summary>
        /// A random database name keeps runs apart, and Dispose drops it.
        /// </summary>
        public string Database { get; } = "Moneta" + Guid.NewGuid().ToString("N");

        public SqlServerStandIn()
        {
            // Port 0 makes the OS pick a free port, and the listener is stopped so the server can
            // bind that port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string exe = Path.Combine(MonetaStandIn.Root(), "stubs", "SqlServer", "bin", "Debug", "net48", "SqlServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // Any first output line counts as ready; its content isn't checked.
            if (!process.StandardOutput.ReadLineAsync().Wait(30000)) throw new TimeoutException("SQL Server stand-in did not start");
            // No database is named here; tests pass Database to Construct separately.
            ConnectionString = "Server=127.0.0.1," + port + ";User Id=" + (Environment.GetEnvironmentVariable("SQLSTUB_USER") ?? "sa")
                + ";Password=" + (Environment.GetEnvironmentVariable("SQLSTUB_PASSWORD") ?? "sa") + ";Connect Timeout=15";
        }

        public void Dispose()
        {
            using (var con = new SqlConnection(ConnectionString))
            {
                con.Open();
                // The name is bracketed as an identifier, and it holds only letters and the Guid's
                // hex digits.
                new SqlCommand("DROP DATABASE [" + Database + "]", con).ExecuteNonQuery();
            }
            process.Kill();
            process.WaitForExit(5000);
        }
    }
}
