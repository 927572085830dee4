/*
 * Exposes printing and PDF operations to COM callers. They cover setting the Windows default
 * printer through WMI, printing a PDF with or without a dialog, checking PDF producer metadata,
 * and rewriting a PDF by saving it again or by printing it to a print-to-PDF printer. Each public
 * method reports success as a bool and catches exceptions. The PDF methods write the serialized
 * exception to printlog.txt in the current directory, replacing earlier content. Inheriting the
 * loader base means construction first registers the embedded assemblies before any PdfiumViewer
 * call runs.
 */
using si.renvilio.net.utils.json;
using si.renvilio.net.utils.other;
using System;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.printer
{
    [ComVisible(true)]
    [Guid("EC6712F4-83D6-4F16-84BB-231E430E4D73")]
    [ClassInterface(ClassInterfaceType.None)]
    public class PrinterService : AssemblyResourceLoaderBase, _PrinterService
    {
        /// <summary>
        /// Looks up the printer by name through WMI and invokes its SetDefaultPrinter method. Any
        /// failure, including an unknown name or a nonzero WMI return code, prints the message and
        /// returns false.
        /// </summary>
        public bool SetDefaultPrinter(string printerName)
        {
            try
            {
                ManagementObject mo = findPrinterByName(printerName);
                ManagementBaseObject outParams = mo.InvokeMethod("SetDefaultPrinter", null, null);
                verifyDefaultPrinterInvokeResult(outParams);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.Message);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Returns false when printing fails and true when the dialog is cancelled. An empty
        /// printerName keeps the system default printer.
        /// </summary>
        public bool PrintPdfFromFile(string printerName, string filename, bool showDialog)
        {
            try
            {
                using (var document = PdfiumViewer.PdfDocument.Load(filename))
                {
                    using (var printDocument = document.CreatePrintDocument())
                    {
                        if (!string.IsNullOrEmpty(printerName))
                            printDocument.PrinterSettings.PrinterName = printerName;

                        // Both labels drop the folder. For example, C:\docs\inv.pdf gives a file
                        // name of inv.pdf and a document name of inv.
                        printDocument.PrinterSettings.PrintFileName = System.IO.Path.GetFileName(filename);
                        printDocument.DocumentName = System.IO.Path.GetFileNameWithoutExtension(filename);
                        // An explicit StandardPrintController prints without a status window.
                        printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                        if (showDialog)
                        {
                            var printDialog = new System.Windows.Forms.PrintDialog()
                            {
                                AllowCurrentPage = false,
                                AllowSelection = false,
                                AllowSomePages = true,
                                Document = printDocument
                            };

                            // The dialog edits printDocument.PrinterSettings in place, so the
                            // printer and page range picked there apply to the Print call.
                            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                printDocument.Print();
                        }
                        else
                        {
                            printDocument.Print();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText("printlog.txt", JsonService.SerializeObject(ex));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the document opens and its Producer metadata contains a fixed
        /// marker string. A load failure is logged and gives false, and so do missing info or an
        /// empty Producer.
        /// </summary>
        public bool ConvertPdfRequired(string fileSource)
        {
            var result = false;
            try
            {
                using (var document = PdfiumViewer.PdfDocument.Load(fileSource))
                {
                    var info = document.GetInformation();
                    if (info != null && !string.IsNullOrEmpty(info.Producer))
                    {
                        if (info.Producer.Contains("NetWeaver"))
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText("printlog.txt", JsonService.SerializeObject(ex));
            }
            return result;
        }

        /// <summary>
        /// Rewrites the file through Pdfium. Returns false, and logs the error, when the source
        /// can't be read or the destination can't be written.
        /// </summary>
        public bool ConvertPdf(string fileSource, string fileDestination)
        {
            try
            {
                using (var document = PdfiumViewer.PdfDocument.Load(fileSource))
                {
                    document.Save(fileDestination);
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText("printlog.txt", JsonService.SerializeObject(ex));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when no matching printer is installed or printing fails. Print failures
        /// are also logged.
        /// </summary>
        public bool ConvertPdfWithPrint(string fileSource, string fileDestination)
        {
            try
            {
                //Microsoft Print to PDF"
                string pdfPrinter = "";

                // Scans all installed printers and keeps the last one whose name contains both
                // "microsoft" and "pdf" in any letter case, such as "Microsoft Print to PDF".
                foreach (string printer in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    if (printer.ToLower().Contains("microsoft") && printer.ToLower().Contains("pdf"))
                        pdfPrinter = printer;
                }

                if (string.IsNullOrEmpty(pdfPrinter))
                    return false;

                using (var document = PdfiumViewer.PdfDocument.Load(fileSource))
                {
                    using (System.Drawing.Printing.PrintDocument printDocument = document.CreatePrintDocument())
                    {
                        printDocument.DocumentName = fileDestination;
                        printDocument.PrinterSettings.PrintFileName = fileDestination;
                        printDocument.PrinterSettings.PrinterName = pdfPrinter;
                        printDocument.PrinterSettings.PrintFileName = fileDestination;
                        // PrintToFile together with PrintFileName sends the printer's output to
                        // fileDestination instead of a device.
                        printDocument.PrinterSettings.PrintToFile = true;
                        printDocument.PrintController = new System.Drawing.Printing.StandardPrintController();
                        printDocument.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                File.WriteAllText("printlog.txt", JsonService.SerializeObject(ex));
                return false;
            }
            return true;
        }

        //internal
        private ManagementObject findPrinterByName(string name)
        {
            ManagementScope scope = new ManagementScope(ManagementPath.DefaultPath);
            scope.Connect();
            SelectQuery query = new SelectQuery("select * from win32_printer");
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            using (ManagementObjectCollection col = searcher.Get())
            {
                foreach (ManagementObject mo in col)
                {
                    if (mo["Name"].ToString() == name)
                    {
                        return mo;
                    }
                }
            }
            throw new Exception("Printer not found");
        }

        /// <summary>
        /// Treats a null result or a nonzero ReturnValue as failure by throwing. The method only
        /// ever returns true, so callers depend on the exception.
        /// </summary>
        private bool verifyDefaultPrinterInvokeResult(ManagementBaseObject result)
        {
            if (result == null)
            {
                throw new Exception("SetDefaultPrinter operation failed");
            }
            else
            {
                if ((uint)(result.Properties["ReturnValue"].Value) != 0)
                {
                    throw new Exception("SetDefaultPrinter operation failed");
                }
                else
                {
                    return true;
                }
            }
        }
    }
}
