/*
 * Creates the QR and zip services by name with Interaction.CreateObject and writes a version 1 QR
 * bitmap into a new temp folder. It checks the bitmap's width and two pixels, and shows that a
 * text too long for that version throws and leaves no file. It then zips the bitmap and reads the
 * archive's file list back.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.VisualBasic;
using si.renvilio.net.utils.compression.zip;
using si.renvilio.net.utils.qrcode;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class ExampleJobTests
    {
        [Fact]
        public void QrCodeIsWrittenAndZipped()
        {
            string dir = Path.Combine(Path.GetTempPath(), "utils-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var qr = (_QrCodeService)Interaction.CreateObject("si.renvilio.net.utils.qrcode.QrCodeService");
            Assert.True(qr.QrFile21x11(Path.Combine(dir, "qr.bmp"), "SI56 0201 0001"));
            using (var bmp = new Bitmap(Path.Combine(dir, "qr.bmp")))
            {
                // Version 1: (21 modules + 8 quiet zone) x 20 px; the top-left finder is dark.
                Assert.Equal(580, bmp.Width);
                // The centre of module (4, 4), the first finder module after the 4-module quiet
                // zone, must be black; a pixel inside the quiet zone must be white.
                Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(4 * 20 + 10, 4 * 20 + 10).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
            }
            // 23 letters don't fit version 1 at ECC Q (11 bytes): QRCoder throws and nothing is written.
            Assert.ThrowsAny<Exception>(() => qr.QrFile21x11(Path.Combine(dir, "long.bmp"), "abcdefghijklmnopqrstuvw"));
            Assert.False(File.Exists(Path.Combine(dir, "long.bmp")));

            var zip = (_ZipService)Interaction.CreateObject("si.renvilio.net.utils.compression.zip.ZipService");
            Assert.True(zip.OutZipCreate(dir, "qr.zip", 9));
            Assert.Equal("qr.bmp", zip.OutZipAddFile(dir, "", "qr.bmp"));
            Assert.True(zip.OutZipSaveToFile());
            Assert.True(zip.InZipOpenFromFile(dir, "qr.zip"));
            Assert.Equal(new[] { "qr.bmp" }, zip.InZipArrayFiles());
            zip.InZipClose();
        }
    }
}
