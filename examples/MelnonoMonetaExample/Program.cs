/*
 * Drives one sale through the late-bound engine in a fixed order: Construct must answer "OK", then
 * StartNormalSale returns a customer token, the status is polled, and the transaction is finished,
 * printed and cleared.
 */
using System;
using System.Threading;
using Microsoft.VisualBasic;

namespace MelnonoMonetaExample
{
    /// <summary>
    /// Does the ERP's part: creates the Moneta engine by its ProgId, takes one payment and prints the receipt.
    /// Arguments: DB_CONNECTION_STRING MONETA_ENDPOINT PIN [AMOUNT]
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            dynamic engine = Interaction.CreateObject("MelnonoMoneta.MonetaEngine");
            string result = engine.Construct(args[0], "MelnonoMoneta", "MPO1", args[1], System.IO.Path.GetTempPath(), args[2]);
            Console.WriteLine("Construct: " + result);
            if (result != "OK") return 1;

            // Defaults to 12.5 when no fourth argument is given; the ticks suffix makes the
            // reference differ on each run.
            string token = engine.StartNormalSale(args.Length > 3 ? double.Parse(args[3]) : 12.5, "ERP-" + DateTime.Now.Ticks);
            if (token == null)
            {
                Console.WriteLine("No token: see the log in " + System.IO.Path.GetTempPath());
                return 1;
            }
            dynamic transaction = engine.GetCurrentTransaction();
            Console.WriteLine("Token for the customer: " + token + ", transaction " + transaction.TransactionIdAsString());
            // Polls at most 120 times, one second apart, while the status is 0; the loop ends
            // early only if the refresh changes what this same transaction object reports.
            for (int i = 0; i < 120 && transaction.GetStatusInt() == 0; i++)
            {
                Thread.Sleep(1000);
                engine.RefreshCurrentTransaction();
            }
            engine.FinishCurrentTransaction("2026-0001");
            Console.WriteLine(transaction.ReceiptData().ToString());
            engine.ClearCurrentTransaction();
            // Exit code 0 only for final status 1; a status still 0 after the timeout, or any
            // other value, gives 1.
            return transaction.GetStatusInt() == 1 ? 0 : 1;
        }
    }
}
