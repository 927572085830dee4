using System;
using System.Threading;
using Microsoft.VisualBasic;

namespace DradaTecExample
{
    /// <summary>
    /// Does the ERP's part: creates the COM classes by ProgId and calls them late-bound. Prints the
    /// library version, then sells AMOUNT (in cents) on the card terminal at HOST:PORT and prints
    /// each queued reply up to the transaction result.
    /// Usage: DradaTecExample.exe [HOST] [PORT] [AMOUNT]   (default 127.0.0.1 1500 1250)
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            dynamic version = Interaction.CreateObject("DradaTec.Version48Svc");
            Console.WriteLine("DradaTec " + version.GetVersion());

            dynamic config = Interaction.CreateObject("DradaTec.Ecr.EcrPublicConfig");
            config.networkIp = args.Length > 0 ? args[0] : "127.0.0.1";
            config.networkPort = args.Length > 1 ? int.Parse(args[1]) : 1500;
            dynamic sale = Interaction.CreateObject("DradaTec.Ecr.EcrPublicTransactionMessage");
            sale.amount = args.Length > 2 ? int.Parse(args[2]) : 1250;

            dynamic ecr = Interaction.CreateObject("Renvilio.EcrPublicService");
            ecr.StartNoEvents(config);
            ecr.StartTransactionSale(sale);
            string status = null;
            for (int i = 0; i < 700 && status == null; i++)
            {
                dynamic e = ecr.GetEventMessage();
                if (e == null) { Thread.Sleep(100); continue; }
                string type = e.eventType;
                if (type == "Transaction")
                {
                    dynamic result = e.data;
                    status = result.status;
                    Console.WriteLine("Transaction " + result.transactionNumber + ": " + result.amount + " cents, card " + result.cardNumber + ", status " + status);
                }
                else
                {
                    Console.WriteLine(type + ": " + e.data);
                    if (type != "Ack" && type != "Hold") status = type;
                }
            }
            ecr.Stop();
            return status == "00" ? 0 : 1;
        }
    }
}
