/*
 * Sets the Windows default printer and lists installed printers by querying the WMI Win32_Printer
 * class, and exposes both operations to COM through an IDispatch interface. setDefaultPrinter
 * finds the printer whose name matches, invokes its WMI SetDefaultPrinter method and checks the
 * returned code. printPrinters writes every printer to the console.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Management;

namespace TordaRia
{
    [ComVisible(true)]
    [Guid("251C577F-9C69-4483-A0A4-C99DE9886199")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPrinterSettings
    {
        [DispId(1)]
        void setDefaultPrinter(string printerName);

        [DispId(2)]
        void printPrinters();
    }

    [ComVisible(true)]
    [Guid("E6F5BA3B-F75E-4393-BFEE-12279E382BAF")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CPrinterSettings : IPrinterSettings
    {
        /// <summary>
        /// Failures, including an unknown name or a nonzero WMI return code, are caught here and
        /// only their message is written to the console, so the COM caller sees no error.
        /// </summary>
        public void setDefaultPrinter(string printerName)
        {
            try
            {
                ManagementObject printerToSetDefault = findPrinterByName(printerName);
                ManagementBaseObject setDefaultPrinterOutParameters = printerToSetDefault.InvokeMethod("SetDefaultPrinter", null, null);
                verifyDefaultPrinterInvokeResult(setDefaultPrinterOutParameters);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            
        }

        /// <summary>
        /// Compares names with exact, case-sensitive string equality and returns the first match;
        /// if none matches it throws, and setDefaultPrinter catches that exception.
        /// </summary>
        private ManagementObject findPrinterByName(string name)
        {
            using (ManagementObjectSearcher printerSet = new ManagementObjectSearcher("select * from win32_printer"))
            using (ManagementObjectCollection printers = printerSet.Get())
            {
                foreach (ManagementObject printer in printers)
                {
                    if (printer["Name"].ToString() == name)
                    {
                        return printer;
                    }
                }
            }
            throw new Exception("Printer not found");
        }

        /// <summary>
        /// Throws when WMI returns no out-parameters or a nonzero ReturnValue; a ReturnValue of 0
        /// means success and gives true.
        /// </summary>
        private bool verifyDefaultPrinterInvokeResult(ManagementBaseObject result)
        {
            if (result != null)
            {
                uint resultValue = (uint)result.Properties["ReturnValue"].Value;
                if (resultValue != 0)
                {
                    throw new Exception("SetDefaultPrinter operation failed");
                }
                else
                {
                    return true;
                }
            }
            else
            {
                throw new Exception("SetDefaultPrinter operation failed");
            }

        }

        public void printPrinters()
        {
            using (ManagementObjectSearcher printerSet = new ManagementObjectSearcher("select * from win32_printer"))
            using (ManagementObjectCollection printers = printerSet.Get())
            {
                foreach(ManagementObject printer in printers)
                {
                    // Console.Write adds no newline, so the marker is joined directly in front of
                    // the default printer's name on the same line.
                    if ((bool)printer["Default"])
                                    Console.Write("!!!DEFAULT");

                    Console.WriteLine(printer["Name"] + " : " + printer["Location"]);

                }
            }
        }
    }
}
