/*
 * Dispatch interface for PDF work. It sets the default printer and prints a file with or without a
 * dialog. It also tells whether a source file needs converting, and converts it either alone or
 * together with printing.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.printer
{
    [ComVisible(true)]
    [Guid("9DCE539B-8EFB-4C4A-AB5F-8FC092A13407")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _PrinterService
    {
        [DispId(100)]
        bool SetDefaultPrinter(string printerName);
        [DispId(110)]
        bool PrintPdfFromFile(string printerName, string filename, bool showDialog);
        [DispId(120)]
        bool ConvertPdfRequired(string fileSource);
        [DispId(130)]
        bool ConvertPdf(string fileSource, string fileDestination);
        [DispId(140)]
        bool ConvertPdfWithPrint(string fileSource, string fileDestination);
    }
}
