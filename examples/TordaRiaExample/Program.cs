using System;
using Microsoft.VisualBasic;

namespace TordaRiaExample
{
    /// <summary>
    /// Does the ERP's part: creates the COM classes by ProgId and calls them late-bound.
    /// Usage: TordaRiaExample.exe [PRINTER] — lists the printers, makes PRINTER the default when
    /// given and lists them again, then translates "Good day" from English to Slovenian.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            dynamic printers = Interaction.CreateObject("TordaRia.CPrinterSettings");
            printers.printPrinters();
            if (args.Length > 0)
            {
                printers.setDefaultPrinter(args[0]);
                printers.printPrinters();
            }

            dynamic translator = Interaction.CreateObject("TordaRia.CGoogleTranslator");
            Console.WriteLine(translator.Translate("Good day", TordaRia.CGoogleTranslator.English, TordaRia.CGoogleTranslator.Slovenian));
        }
    }
}
