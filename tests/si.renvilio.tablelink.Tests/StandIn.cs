/*
 * Starts the SqlServer program under mono on a free loopback port, backed by the PostgreSQL
 * database tablelink_tests on port 5432, and waits until it accepts TCP connections. StandIn
 * serves as a shared fixture: it offers one-shot Sql and Scalar helpers, Years to reset the
 * business-year databases before a test, and Dispose to stop the server. Session starts the
 * tablelink program, connects to it on port 13242, and exchanges messages of "|"-separated
 * key:value fields encoded in code page 1250.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace si.renvilio.tablelink.Tests
{
    /// <summary>
    /// Starts the SqlServer stand-in on a free port over its own PostgreSQL database, and the
    /// tablelink program, and talks to both.
    /// </summary>
    public class StandIn : IDisposable
    {
        public readonly int Port;
        readonly Process server;

        public StandIn()
        {
            // Port 0 makes the OS choose a free port; the listener is stopped right away so that
            // the server process can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            server = Start("SqlServer.exe", Port + " \"Host=127.0.0.1;Port=5432;Database=tablelink_tests\"");
            // Blocks until the server listens; the probe connection is closed at once.
            Connect(Port).Close();
        }

        public static string Dir => AppDomain.CurrentDomain.BaseDirectory;

        public static Process Start(string exe, string args)
        {
            // The working directory is the test output folder, so relative paths the started
            // program uses resolve there.
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, exe) + "\" " + args)
            { UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = Dir });
            // The empty handler with BeginOutputReadLine keeps draining the redirected stdout, so
            // the child never blocks on a full pipe.
            p.OutputDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            return p;
        }

        public static TcpClient Connect(int port)
        {
            // Retries every 100 ms; once 20 seconds have passed, the exception filter stops
            // matching and the SocketException reaches the caller.
            for (var watch = Stopwatch.StartNew(); ; Thread.Sleep(100))
                try { return new TcpClient("127.0.0.1", port); }
                catch (SocketException) when (watch.Elapsed.TotalSeconds < 20) { }
        }

        public string ConnectionString => "Data Source=127.0.0.1," + Port + ";User Id=sa;Password=sa;";

        /// <summary>
        /// Each call opens its own connection, so a "use [db]" inside one batch does not carry over
        /// to the next call.
        /// </summary>
        public void Sql(string sql)
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                new SqlCommand(sql, c).ExecuteNonQuery();
            }
        }

        public object Scalar(string sql)
        {
            using (var c = new SqlConnection(ConnectionString))
            {
                c.Open();
                // ExecuteScalar returns the first column of the first row as object, a boxed int
                // for count(*), which is why callers compare against int literals.
                return new SqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>Two business years and their registry; drops what an earlier run left.</summary>
        public void Years(string table)
        {
            // The databases are created only when missing and are kept across runs, while
            // PoslovnaLeta is dropped and rebuilt each time with the same two rows.
            Sql("if not exists (select * from sys.databases where name = 'Renvilio') create database [Renvilio]");
            Sql("if not exists (select * from sys.databases where name = 'BIROBP1G3') create database [BIROBP1G3]");
            Sql("if not exists (select * from sys.databases where name = 'BIROBP2G3') create database [BIROBP2G3]");
            Sql("if (object_id('Renvilio.dbo.PoslovnaLeta') is not null) drop table [Renvilio].[dbo].[PoslovnaLeta]");
            Sql("create table [Renvilio].[dbo].[PoslovnaLeta] ([recno] int identity(1,1) not null, [davcnastevilka] nvarchar(20) null, [imepodjetja] nvarchar(100) null, " +
                "[letoposlovanja] int not null, [opis] nvarchar(100) null, [oznaka] nvarchar(10) not null, [verzijaprograma] int not null)");
            Sql("insert into [Renvilio].[dbo].[PoslovnaLeta] ([imepodjetja], [letoposlovanja], [oznaka], [verzijaprograma]) values ('Biro', 2025, 'BP1G', 20250101), ('Biro', 2026, 'BP2G', 20250301)");
            // Only the named table is dropped in each year database; a test that needs further
            // tables, as the Mis test does, drops those itself.
            foreach (string db in new[] { "BIROBP1G3", "BIROBP2G3" })
                Sql("if (object_id('" + db + ".dbo." + table + "') is not null) drop table [" + db + "].[dbo].[" + table + "]");
            // Deletes tablelink.config from the test output folder, so the next Session starts
            // without that file.
            File.Delete(Path.Combine(Dir, "tablelink.config"));
        }

        public void Dispose()
        {
            server.Kill();
            server.WaitForExit(5000);
        }
    }

    /// <summary>A socket session with the tablelink program.</summary>
    public class Session : IDisposable
    {
        /// <summary>
        /// Field initializers run in order, so the program is started before the connect, which
        /// retries for up to 20 seconds on the fixed port 13242; each Session gets its own process.
        /// </summary>
        readonly Process program = StandIn.Start("si.renvilio.tablelink.exe", "");
        readonly TcpClient client = StandIn.Connect(13242);
        static readonly Encoding encoding = Encoding.GetEncoding(1250);

        public string Send(string message)
        {
            var stream = client.GetStream();
            byte[] data = encoding.GetBytes(message);
            stream.Write(data, 0, data.Length);
            // Reads once, up to 10240 bytes, and decodes only what that read returned; the
            // 30-second ReadTimeout turns a missing reply into an IOException.
            stream.ReadTimeout = 30000;
            var buffer = new byte[10240];
            return encoding.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
        }

        /// <summary>
        /// timeout fills the commandtimeout field; the default is 30, and the timeout test passes
        /// 1.
        /// </summary>
        public string Connect(int port, int timeout = 30) =>
            Send("command:sqlconnection|server:127.0.0.1," + port + "|username:sa|password:sa|integrated:false|commandtimeout:" + timeout);

        public string Code(string command, string table, string src = "BIROBP1G3", string dst = "BIROBP2G3")
        {
            string reply = Send("command:" + command + "|srcdb:" + src + "|dstdb:" + dst + "|tblname:" + table);
            // In the reply layout the tests check, "command:...|success:...|result:...|code:...",
            // index 3 is the code field, e.g. "code:2".
            return reply.Split('|')[3];
        }

        public void Dispose()
        {
            // Sends QUIT without waiting for a reply, then gives the program 10 seconds to exit
            // before killing it.
            client.GetStream().Write(encoding.GetBytes("QUIT"), 0, 4);
            if (!program.WaitForExit(10000)) program.Kill();
        }
    }
}
