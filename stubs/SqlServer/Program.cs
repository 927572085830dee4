// Stand-in for Microsoft SQL Server: listens on 127.0.0.1 (port 1433 unless told otherwise) and
// speaks the part of TDS that System.Data.SqlClient uses, doing the work on PostgreSQL.
// Usage: mono SqlServer.exe [port] [npgsql-connection-string-without-credentials]
// The SQL login's user and password are handed to PostgreSQL, which checks them.
// Defaults come from SQLSTUB_PORT and SQLSTUB_PG (Host=127.0.0.1;Port=5432;Database=sqlserver).
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "1433");
            string pg = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("SQLSTUB_PG") ?? "Host=127.0.0.1;Port=5432;Database=sqlserver";
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + ", PostgreSQL " + pg);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new TdsSession(client, pg).Run()) { IsBackground = true }.Start();
            }
        }
    }
}
