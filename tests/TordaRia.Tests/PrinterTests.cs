/*
 * Checks CPrinterSettings against CUPS: setting the default printer, listing printers with the
 * default marked, and leaving the default alone for an unknown name. Run executes lpstat and
 * lpoptions to set up or read the printer state. Console captures what CPrinterSettings writes to
 * standard output.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TordaRia.Tests
{
    /// <summary>
    /// Runs against the CUPS queues that .ci/run adds: Office_Laser (location "Floor 1") and
    /// Label_Printer ("Store"). The default is set per user, so the tests use a HOME of their own.
    /// </summary>
    public class PrinterTests
    {
        public PrinterTests()
        {
            string home = Path.Combine(Path.GetTempPath(), "tordaria-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            // HOME is changed for this process and every child started after it, so lpoptions -d
            // writes to the fresh user's settings.
            Environment.SetEnvironmentVariable("HOME", home);
        }

        static string Run(string file, string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading output asynchronously before waiting keeps a full pipe from blocking the
                // child, which must then exit within 15 seconds.
                var output = process.StandardOutput.ReadToEndAsync();
                Assert.True(process.WaitForExit(15000));
                return output.Result.Trim();
            }
        }

        static string Console(Action action)
        {
            var output = new StringWriter();
            TextWriter old = System.Console.Out;
            // Console.Out is swapped and restored in finally, so a throwing action still leaves
            // the real console in place.
            System.Console.SetOut(output);
            try { action(); }
            finally { System.Console.SetOut(old); }
            return output.ToString();
        }

        [Fact]
        public void SetsTheCupsDefault()
        {
            // Success prints nothing.
            Assert.Equal("", Console(() => new CPrinterSettings().setDefaultPrinter("Label_Printer")));
            Assert.EndsWith(": Label_Printer", Run("lpstat", "-d"));
        }

        [Fact]
        public void ListsCupsPrintersWithTheDefaultMarked()
        {
            Run("lpoptions", "-d Office_Laser");
            string list = Console(new CPrinterSettings().printPrinters);
            // The default printer's line is prefixed with !!!DEFAULT; other lines read name, " :
            // ", location.
            Assert.Contains("!!!DEFAULTOffice_Laser : Floor 1" + Environment.NewLine, list);
            // A newline is prepended so the match also works when Label_Printer is the first line.
            Assert.Contains(Environment.NewLine + "Label_Printer : Store" + Environment.NewLine, Environment.NewLine + list);
        }

        [Fact]
        public void UnknownPrinterLeavesTheDefault()
        {
            Run("lpoptions", "-d Office_Laser");
            // CUPS itself would accept this spelling; the code matches names exactly.
            Assert.Equal("Printer not found", Console(() => new CPrinterSettings().setDefaultPrinter("office_laser")).Trim());
            Assert.EndsWith(": Office_Laser", Run("lpstat", "-d"));
        }
    }
}
