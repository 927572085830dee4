/*
 * Exercises PrinterService against a real CUPS setup: setting the default printer, printing a PDF
 * with and without the print dialog, converting a PDF directly and through printing, and failing
 * on a missing file. Each test instance gets its own temporary directory, makes it HOME, and
 * copies netweaver.pdf there as the source. The print tests take a snapshot of the cups-pdf output
 * folder, make the print call, then poll for a new file with two pages, so a pass rests on what
 * the queue actually wrote and not only on the call's return value.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using PdfiumViewer;
using si.renvilio.net.utils.printer;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    /// <summary>
    /// DisableParallelization keeps this collection from running alongside any other collection,
    /// because the constructor changes the process-wide HOME variable.
    /// </summary>
    [CollectionDefinition("cups", DisableParallelization = true)]
    public class CupsCollection { }

    /// <summary>
    /// Prints to the CUPS queue Microsoft_Print_to_PDF that .ci/run adds: a cups-pdf queue that
    /// writes each job as a PDF into /var/spool/cups-pdf/Microsoft_Print_to_PDF. The default
    /// printer is set per user, so the tests use a HOME of their own; HOME is process-wide, so
    /// they run apart from the other tests.
    /// </summary>
    [Collection("cups")]
    public class PrinterServiceTests
    {
        const string Queue = "Microsoft_Print_to_PDF";
        /// <summary>
        /// Field initializers run once per test, since xUnit builds a new instance for each test,
        /// so no two tests share this folder or a HOME.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "printer-" + Guid.NewGuid().ToString("N"));
        readonly string source;

        public PrinterServiceTests()
        {
            Directory.CreateDirectory(dir);
            // HOME is set before any print call, so the per-user default printer is written under
            // this folder and not under the real user's home.
            Environment.SetEnvironmentVariable("HOME", dir);
            source = Path.Combine(dir, "doc-" + Guid.NewGuid().ToString("N") + ".pdf");
            // Needs netweaver.pdf in the test assembly's output folder; if the file is absent,
            // File.Copy throws and the test fails in its constructor.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "netweaver.pdf"), source);
        }

        /// <summary>
        /// An IOException, for example from a file that is still held open, yields 0 instead of an
        /// exception, so a polling caller simply tries again on its next round.
        /// </summary>
        static int Pages(string file)
        {
            try
            {
                using (var document = PdfDocument.Load(file))
                    return document.PageCount;
            }
            catch (IOException) { return 0; }
        }

        /// <summary>
        /// Yields an empty list while the output folder does not exist yet, so the first job on a
        /// fresh system still compares cleanly.
        /// </summary>
        static string[] Printed()
        {
            const string output = "/var/spool/cups-pdf/" + Queue;
            return Directory.Exists(output) ? Directory.GetFiles(output) : new string[0];
        }

        /// <summary>
        /// The page count of the PDF that cups-pdf writes for the next job. Mono sends every job
        /// untitled, so the queue labels each file with its job id.
        /// </summary>
        static int PagesOfNextJob(Func<bool> print)
        {
            // Because the snapshot is taken before printing, only files created after it pass the
            // Except filter; files left by earlier tests are ignored.
            string[] before = Printed();
            Assert.True(print());
            // Makes at most 120 rounds, and the increment clause sleeps 250 ms after each one, so
            // the check runs first and the wait totals about 30 seconds; a new file with any page
            // count other than 2 is skipped.
            for (int i = 0; i < 120; i++, Thread.Sleep(250))
                foreach (string file in Printed().Except(before))
                    if (Pages(file) == 2)
                        return 2;
            // Returning 0 instead of throwing lets the caller's Assert.Equal(2, ...) report a
            // missing or wrong output as a plain mismatch.
            return 0;
        }

        [Fact]
        public void SetsTheCupsDefault()
        {
            // Running lpstat -d confirms that CUPS itself reports the queue as the default; it is
            // not enough that the method returned true.
            Assert.True(new PrinterService().SetDefaultPrinter(Queue));
            var lpstat = Process.Start(new ProcessStartInfo("lpstat", "-d") { UseShellExecute = false, RedirectStandardOutput = true });
            // The 15-second limit turns a hung lpstat into a failed assertion before ReadToEnd is
            // reached.
            Assert.True(lpstat.WaitForExit(15000));
            Assert.EndsWith(": " + Queue, lpstat.StandardOutput.ReadToEnd().Trim());
        }

        [Fact]
        public void PrintsThePdfToCups()
        {
            Assert.Equal(2, PagesOfNextJob(() => new PrinterService().PrintPdfFromFile(Queue, source, false)));
        }

        [Fact]
        public void PrintsAfterTheDialog()
        {
            // Mono's dialog offers the default printer; the user picks the PDF queue and presses OK.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            // A Windows Forms timer ticks only while a message loop runs on this thread, such as
            // the loop of the modal print dialog; until a form is open, the loop body never runs
            // and the timer keeps ticking.
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The timer stops before the form is touched, so only the first open form is
                    // handled, and only once.
                    timer.Stop();
                    // Searches two levels only, each top-level control's children, for the printer
                    // ComboBox, and selects the queue in it by name.
                    foreach (Control group in form.Controls)
                        foreach (Control control in group.Controls)
                            if (control is ComboBox printers)
                                printers.SelectedItem = Queue;
                    ((Button)form.AcceptButton).PerformClick();
                    return;
                }
            };
            // The timer is started before the print call because that call blocks on the dialog,
            // and nothing else on this thread could press OK.
            timer.Start();
            Assert.Equal(2, PagesOfNextJob(() => new PrinterService().PrintPdfFromFile(Queue, source, true)));
        }

        [Fact]
        public void ConvertsAPdfFromNetWeaver()
        {
            var printer = new PrinterService();
            // For this file, ConvertPdfRequired must answer true, and ConvertPdf must then write a
            // readable two-page PDF.
            Assert.True(printer.ConvertPdfRequired(source));
            string converted = Path.Combine(dir, "converted.pdf");
            Assert.True(printer.ConvertPdf(source, converted));
            Assert.Equal(2, Pages(converted));
        }

        [Fact]
        public void ConvertsThroughThePdfPrinter()
        {
            string destination = Path.Combine(dir, "printed-" + Guid.NewGuid().ToString("N") + ".pdf");
            // Only the spool folder is checked, not destination; the conversion counts as done
            // once the queue writes a two-page file for this job.
            Assert.Equal(2, PagesOfNextJob(() => new PrinterService().ConvertPdfWithPrint(source, destination)));
        }

        [Fact]
        public void MissingPdfIsNotPrinted()
        {
            var printer = new PrinterService();
            string missing = Path.Combine(dir, "missing.pdf");
            // For a path that does not exist, printing and conversion through printing must both
            // return false.
            Assert.False(printer.PrintPdfFromFile(Queue, missing, false));
            Assert.False(printer.ConvertPdfWithPrint(missing, Path.Combine(dir, "printed.pdf")));
        }

        [Fact]
        public void MissingPdfGoesToThePrintLog()
        {
            var printer = new PrinterService();
            string missing = Path.Combine(dir, "missing.pdf"), converted = Path.Combine(dir, "converted.pdf");
            // printlog.txt is resolved against the current working directory; deleting it first
            // ensures that the exception text read below comes from these calls.
            File.Delete("printlog.txt");
            Assert.False(printer.ConvertPdfRequired(missing));
            Assert.False(printer.ConvertPdf(missing, converted));
            // A failed conversion must leave no output file behind.
            Assert.False(File.Exists(converted));
            Assert.Contains("System.IO.FileNotFoundException", File.ReadAllText("printlog.txt"));
        }
    }
}
