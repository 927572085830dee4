/*
 * Runs ZavezanciImport end to end: it starts the SqlServer program from stubs under mono on a free
 * loopback port, creates a uniquely named database, imports zall.mdb twice with an extra row
 * inserted in between, and checks the full contents of the table. The expected text holds only the
 * three imported rows, so the second Run must replace tempZavezanci rather than append to it.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using si.renvilio.net.utils.zavezanci;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class ZavezanciImportTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void AccessTableReplacesTempZavezanciInTheNamedDatabase()
        {
            // The SQL Server stand-in (stubs/SqlServer) over PostgreSQL; zall.mdb is made by zall.py.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            string server = "127.0.0.1," + ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var stub = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "../../../../../stubs/SqlServer/bin/Debug/net48/SqlServer.exe")
                + "\" " + server.Substring(10)) { UseShellExecute = false, RedirectStandardOutput = true });
            string db = "Zavezanci" + Guid.NewGuid().ToString("N");
            try
            {
                // The first output line is taken as the sign that the server is ready, with up to
                // 30 seconds allowed; its text is not checked.
                Assert.True(stub.StandardOutput.ReadLineAsync().Wait(30000));
                using (var con = new SqlConnection("Server=" + server + ";User Id=sa;Password=sa;Connect Timeout=15"))
                {
                    con.Open();
                    new SqlCommand("create database [" + db + "]", con).ExecuteNonQuery();
                    // Interaction.CreateObject looks the object up by ProgID, so the import class
                    // has to be registered for COM on the test machine.
                    var import = (_ZavezanciImport)Interaction.CreateObject("si.renvilio.net.utils.zavezanci.ZavezanciImport");
                    import.Setup(Path.Combine(Dir, "../../../zall.mdb"), server, db, false, "sa", "sa");
                    import.Run();
                    // This row is the marker: it must be gone after the second Run.
                    new SqlCommand("insert into [" + db + "].dbo.tempZavezanci (Davcna) values ('99999999')", con).ExecuteNonQuery();
                    import.Run();
                    string rows = "";
                    // Writes each row as its fields separated by "|" with a newline after the last
                    // field; DBNull prints as an empty string, which gives the empty segments in
                    // the expected text.
                    using (var reader = new SqlCommand("select * from [" + db + "].dbo.tempZavezanci order by ID", con).ExecuteReader())
                        while (reader.Read())
                            for (int i = 0; i < reader.FieldCount; i++)
                                rows += reader[i] + (i < reader.FieldCount - 1 ? "|" : "\n");
                    Assert.Equal("1|10000001|1000000000|Alfa d.o.o.|Trzaska cesta 1|1000 Ljubljana|62.010|P|DA|NLB d.d.|SI56 0201 0000 0000 001|poslovni|\n"
                        + "2|20000002|2000000000|Beta s.p.|Glavni trg 2|2000 Maribor|47.110|S|NE||||DA\n"
                        + "3|30000003||Gama d.d.|Obala 3|6000 Koper|49.410|P|DA|Banka Koper|SI56 1010 0000 0000 003|poslovni|NE\n", rows);
                    // Runs only when the assertion passed; after a failure the database is kept.
                    new SqlCommand("drop database [" + db + "]", con).ExecuteNonQuery();
                }
            }
            finally
            {
                // Runs even when setup or an assertion throws, so the server process never
                // outlives the test.
                stub.Kill();
                stub.WaitForExit(5000);
            }
        }
    }
}
