using System;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic;
using brivatia.online.sync.common.enums;

namespace brivatia.online.sync.client.panelExample
{
    /// <summary>
    /// Does the ERP's part: creates the client panel by its ProgId, joins the sync server with a
    /// tax number and year code, waits for the status the server pushes, locks and unlocks a table
    /// and stops. Usage: brivatia.online.sync.client.panelExample.exe [PORT=43020] [YEAR=2026]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            string year = args.Length > 1 ? args[1] : "2026";
            dynamic panel = Interaction.CreateObject("brivatia.online.sync.client.panel.CClientPanel");
            panel.SetServer("127.0.0.1");
            panel.SetPort(args.Length > 0 ? int.Parse(args[0]) : 43020);
            panel.SetDavcnaStevilka("12345678");
            panel.SetYearCode(year);
            panel.SetParentProcess(Process.GetCurrentProcess().ProcessName);
            Console.WriteLine("max version: " + panel.MaxVersionOutOfContext("12345678", year));

            panel.ClientStart();
            for (int i = 0; i < 100 && panel.StatusConnection() == (int)EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT; i++) Thread.Sleep(200);
            Thread.Sleep(500);
            Console.WriteLine($"connection {panel.StatusConnection()}, partnership {panel.StatusPartnership()}, ready {panel.IsStatusReady()}, sync ready {panel.IsSyncReady()}");
            bool locked = panel.ClientLockFast("ARTIKLI");
            Console.WriteLine("lock ARTIKLI: " + locked + ", unlock: " + panel.ClientUnlock("ARTIKLI"));
            panel.ClientStop();
            return locked ? 0 : 1;
        }
    }
}
