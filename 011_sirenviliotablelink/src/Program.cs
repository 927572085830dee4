/*
 * Starts Main, then polls a static flag every 50 ms on the main thread until Main raises
 * eComplete, and then stops Main and exits. ManualRun instead runs one fixed validate-and-link and
 * waits for Enter.
 */
using System;

namespace si.renvilio.tablelink
{
    class Program
    {
        static bool running = true;
        #region Main
        static void Main(string[] args)
        {
            MainRun();
        }

        static void ManualRun()
        {
            Console.WriteLine("manual run");
            var main = new Main();
            main.ManualRun("BIROBP1G3", "BIROBP2G3", "AppKraji");
            Console.WriteLine("done");
            Console.ReadLine();
        }

        static void MainRun()
        {
            var main = new Main();
            main.eComplete += Main_eComplete;
            main.Start();

            while (running)
            {
                System.Threading.Thread.Sleep(50);
            }
            main.Stop();
            main = null;
        }
        #endregion

        #region Event Handlers
        static void Main_eComplete()
        {
            running = false;
        }
        #endregion
    }
}
