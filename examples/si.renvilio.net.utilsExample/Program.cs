// Does the ERP's part for si.renvilio.net.utils: creates the COM classes by name, as the ERP does
// by late binding, writes a QR code to a BMP file and packs it into a ZIP file.
// Usage: si.renvilio.net.utilsExample.exe OUTDIR [TEXT]
using System;
using System.IO;
using Microsoft.VisualBasic;
using si.renvilio.net.utils.compression.zip;
using si.renvilio.net.utils.qrcode;

namespace si.renvilio.net.utilsExample
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: si.renvilio.net.utilsExample.exe OUTDIR [TEXT]");
                return 2;
            }
            string dir = Path.GetFullPath(args[0]);
            string text = args.Length > 1 ? args[1] : "Renvilio QR example";
            Directory.CreateDirectory(dir);

            var qr = (_QrCodeService)Interaction.CreateObject("si.renvilio.net.utils.qrcode.QrCodeService");
            qr.QrFileAuto(Path.Combine(dir, "qr.bmp"), text);

            var zip = (_ZipService)Interaction.CreateObject("si.renvilio.net.utils.compression.zip.ZipService");
            if (!zip.OutZipCreate(dir, "qr.zip", 9) || zip.OutZipAddFile(dir, "", "qr.bmp") == null || !zip.OutZipSaveToFile())
            {
                Console.Error.WriteLine("ZIP failed");
                return 1;
            }
            Console.WriteLine(Path.Combine(dir, "qr.bmp"));
            Console.WriteLine(Path.Combine(dir, "qr.zip"));
            return 0;
        }
    }
}
