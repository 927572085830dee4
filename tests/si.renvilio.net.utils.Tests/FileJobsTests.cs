/*
 * Exercises the file jobs one by one: local eSLOG 2.0 to 1.6 conversion, 1.6 to 2.0 conversion
 * through a converter server, and zip archives with a password and from streams. It also covers
 * code-page file conversion, custom QR versions and EU VAT lookups. Each test takes a folder of
 * its own from StandIn.TempDir. Tests that need a server start one from stubs with a StandIn on a
 * fixed port, and the using block stops it again, so later calls find no service.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.VisualBasic;
using si.renvilio.net.utils.compression.zip;
using si.renvilio.net.utils.disk;
using si.renvilio.net.utils.eslog;
using si.renvilio.net.utils.qrcode;
using si.renvilio.net.utils.vateu;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class FileJobsTests
    {
        /// <summary>
        /// eSLOG 2.0 invoice template: {0} is the namespace and {1} holds extra groups after the
        /// single line item. The header carries type 381 and number 2024-17, and S_PAT comes out as
        /// PlacilniPogoji.
        /// </summary>
        const string Eslog20 = "<Invoice xmlns=\"{0}\"><M_INVOIC Id=\"data\">" +
            "<S_BGM><C_C002><D_1001>381</D_1001></C_C002><C_C106><D_1004>2024-17</D_1004></C_C106></S_BGM>" +
            "<G_SG8><S_PAT><D_4279>1</D_4279></S_PAT></G_SG8>" +
            "<G_SG26><S_LIN><D_1082>1</D_1082></S_LIN><S_QTY><C_C186><D_6063>47</D_6063><D_6060>2</D_6060></C_C186></S_QTY></G_SG26>" +
            "{1}</M_INVOIC></Invoice>";
        /// <summary>
        /// One tax summary group: {0} is the rate and {1} the amount, under amount qualifier 124.
        /// </summary>
        const string Vat = "<G_SG52><S_TAX><C_C241><D_5153>VAT</D_5153></C_C241><C_C243><D_5278>{0}</D_5278></C_C243></S_TAX>" +
            "<S_MOA><C_C516><D_5025>124</D_5025><D_5004>{1}</D_5004></C_C516></S_MOA></G_SG52>";

        /// <summary>
        /// Writes in.xml, converts it with the local service created by name, and returns the path
        /// of out.xml, or null when the conversion reports false.
        /// </summary>
        static string Convert20To16(string ns, string dir, string groups = "")
        {
            File.WriteAllText(Path.Combine(dir, "in.xml"), string.Format(Eslog20, ns, groups));
            return ((_EslogConverterLocalService)Interaction.CreateObject("si.renvilio.net.utils.eslog.EslogConverterLocalService")).ESlog20ToESlog16File(Path.Combine(dir, "in.xml"), Path.Combine(dir, "out.xml"))
                ? Path.Combine(dir, "out.xml") : null;
        }

        [Fact]
        public void Eslog20To16KeepsBlockOrderAndSchemaLocation()
        {
            var doc = new XmlDocument();
            doc.Load(Convert20To16("urn:eslog:2.00", StandIn.TempDir()));
            var root = doc.DocumentElement;
            Assert.Equal("http://www.gzs.si/e-poslovanje/sheme/eSLOG_1-6_EnostavniRacun.xsd",
                root.GetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance"));
            Assert.Equal("381", root.SelectSingleNode("Racun/GlavaRacuna/VrstaRacuna").InnerText);
            Assert.Equal("2024-17", root.SelectSingleNode("Racun/GlavaRacuna/StevilkaRacuna").InnerText);
            // The order of the 1.6 blocks under Racun is checked: PlacilniPogoji must come ahead
            // of PostavkeRacuna, and PostavkeRacuna must be last. The failure message lists the
            // blocks.
            var blocks = root["Racun"].ChildNodes.Cast<XmlNode>().Select(n => n.Name).ToList();
            Assert.True(blocks.IndexOf("PlacilniPogoji") < blocks.IndexOf("PostavkeRacuna"), string.Join(",", blocks));
            Assert.Equal("PostavkeRacuna", blocks.Last());

            doc.Load(Convert20To16("urn:eslog:2.00", StandIn.TempDir(), string.Format(Vat, "22", "22.00") + string.Format(Vat, "9.5", "9.50")));
            // Each SG52 group becomes one PovzetekDavkovRacuna, in input order. Its text nodes
            // read VAT, rate, 124 and amount, for example VAT 22 124 22.00.
            Assert.Equal(new[] { "VAT 22 124 22.00", "VAT 9.5 124 9.50" },
                doc.SelectNodes("//PovzetekDavkovRacuna").Cast<XmlNode>().Select(n => string.Join(" ", n.SelectNodes(".//text()").Cast<XmlNode>().Select(t => t.Value))));
        }

        [Fact]
        public void Eslog20InAnotherNamespaceIsRefused()
        {
            string dir = StandIn.TempDir();
            // A 1.60 namespace makes the conversion return false, and no out.xml is written.
            Assert.Null(Convert20To16("urn:eslog:1.60", dir));
            Assert.False(File.Exists(Path.Combine(dir, "out.xml")));
        }

        [Fact]
        public void Eslog16To20GoesThroughTheConverterService()
        {
            string dir = StandIn.TempDir(), src = Path.Combine(dir, "r16.xml"), dst = Path.Combine(dir, "r20.xml");
            // The converter server runs on fixed port 47121 only for the calls inside this block.
            using (new StandIn("EslogConverter/server.py", 47121))
            {
                File.WriteAllText(src, "<IzdaniRacunEnostavni><Racun><GlavaRacuna><StevilkaRacuna>R-5</StevilkaRacuna></GlavaRacuna>" +
                    "<DatumiRacuna><VrstaDatuma>35</VrstaDatuma><DatumRacuna>2024-03-05</DatumRacuna></DatumiRacuna>" +
                    "<PovzetekZneskovRacuna><ZneskiRacuna><VrstaZneska>79</VrstaZneska><ZnesekRacuna>100.00</ZnesekRacuna></ZneskiRacuna></PovzetekZneskovRacuna>" +
                    "<PovzetekZneskovRacuna><ZneskiRacuna><VrstaZneska>9</VrstaZneska><ZnesekRacuna>122.00</ZnesekRacuna></ZneskiRacuna></PovzetekZneskovRacuna>" +
                    "</Racun></IzdaniRacunEnostavni>");
                // The 2.0 output must carry the invoice number as D_1004, date type 35 with its
                // date, and amount type 9 with 122.00.
                Assert.True(((_EslogConverterService)Interaction.CreateObject("si.renvilio.net.utils.eslog.EslogConverterService")).ConvertESlog16FileTo20File(src, dst));
                string eslog20 = File.ReadAllText(dst);
                Assert.Contains("<D_1004>R-5</D_1004>", eslog20);
                Assert.Contains("<D_2005>35</D_2005><D_2380>2024-03-05</D_2380>", eslog20);
                Assert.Contains("<D_5025>9</D_5025><D_5004>122.00</D_5004>", eslog20);

                File.WriteAllText(src, "not xml");
                // For input that is not XML the service throws, with syntax error in the message.
                var error = Assert.ThrowsAny<Exception>(() => new EslogConverterService().ConvertESlog16FileTo20File(src, dst));
                Assert.Contains("syntax error", error.Message);
            }
        }

        [Fact]
        public void ZipWithPasswordRoundTrips()
        {
            string dir = StandIn.TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "src", "docs"));
            File.WriteAllText(Path.Combine(dir, "src", "a.txt"), "alpha");
            File.WriteAllText(Path.Combine(dir, "src", "docs", "b.txt"), "beta");

            var zip = new ZipService();
            Assert.True(zip.OutZipCreateWithPassword(dir, "out.zip", 9, "secret", true));
            Assert.Equal("a.txt", zip.OutZipAddFile(Path.Combine(dir, "src"), "", "a.txt"));
            // An entry added under folder docs is named docs/b.txt in the archive.
            Assert.NotNull(zip.OutZipAddFile(Path.Combine(dir, "src"), "docs", "b.txt"));
            Assert.True(zip.OutZipSaveToFile());

            Assert.True(zip.InZipOpenFromFileWithPassword(dir, "out.zip", "secret"));
            Assert.Equal(new[] { "a.txt", "docs/b.txt" }, zip.InZipArrayFiles().OrderBy(f => f));
            // Only file entries are stored, so the directory list is empty; extracting everything
            // still recreates docs on disk.
            Assert.Empty(zip.InZipArrayDirectories());
            Assert.Equal(2, zip.InZipArrayExtractAllDisk(Path.Combine(dir, "all")).Length);
            Assert.Equal("beta", File.ReadAllText(Path.Combine(dir, "all", "docs", "b.txt")));
            Assert.NotNull(zip.InZipExtractFileToDisk(Path.Combine(dir, "one"), "a.txt"));
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dir, "one", "a.txt")));
            // A name that is not in the archive gives null rather than an exception.
            Assert.Null(zip.InZipExtractFileToDisk(Path.Combine(dir, "one"), "missing.txt"));
            Assert.True(zip.InZipClose());

            // A wrong password still opens the archive; the failure shows only when an entry is
            // extracted.
            Assert.True(zip.InZipOpenFromFileWithPassword(dir, "out.zip", "wrong"));
            Assert.ThrowsAny<Exception>(() => zip.InZipExtractFileToDisk(Path.Combine(dir, "bad"), "a.txt"));
            zip.InZipClose();
        }

        [Fact]
        public void ZipStreamsAreReadFromTheStart()
        {
            var zip = new ZipService();
            Assert.True(zip.OutZipCreate(StandIn.TempDir(), "out.zip", 9));
            Assert.NotNull(zip.OutZipAddStream("", "a.txt", new MemoryStream(Encoding.UTF8.GetBytes("alpha"))));
            Stream saved = zip.OutZipSaveToStream();
            // The saved stream starts with the zip signature PK. Two bytes are read off it first,
            // so the following open shows that the service reads from the start of the stream.
            Assert.Equal("PK", Encoding.ASCII.GetString(new BinaryReader(saved).ReadBytes(2)));
            Assert.True(zip.InZipOpenFromStream(saved));
            Assert.Equal("alpha", new StreamReader(zip.InZipExtractFileToStream("a.txt")).ReadToEnd());
            zip.InZipClose();
        }

        [Fact]
        public void FileEncodingsConvertBetweenCodePages()
        {
            string dir = StandIn.TempDir(), f1250 = Path.Combine(dir, "1250.txt"), f8 = Path.Combine(dir, "utf8.txt");
            var files = new FileUtils();
            Assert.True(files.FileSaveWithSrcDstEncoding(f1250, "Čaša žganja", "windows-1250", "windows-1250"));
            // In windows-1250 each letter is a single byte, so the first four bytes cover Čaša.
            // The file is then converted to UTF-8 and read back as the same text.
            Assert.Equal(new byte[] { 0xC8, 0x61, 0x9A, 0x61 }, File.ReadAllBytes(f1250).Take(4));
            Assert.True(files.FileSaveAsWithSrcEncoding(f1250, f8, "windows-1250"));
            Assert.Equal("Čaša žganja", File.ReadAllText(f8, Encoding.UTF8));

            Assert.True(files.FileWriteUtf8Vb6(f8, "Šola"));
            // The Vb6 writer puts plain UTF-8 bytes with no byte-order mark. The reader gives null
            // for a missing file, and an unknown code page name makes a save return false.
            Assert.Equal(new byte[] { 0xC5, 0xA0, 0x6F, 0x6C, 0x61 }, File.ReadAllBytes(f8));
            Assert.Equal("Šola", files.FileReadUtf8Vb6(f8));
            Assert.Null(files.FileReadUtf8Vb6(Path.Combine(dir, "missing.txt")));
            Assert.False(files.FileSaveWithSrcEncoding(f8, "x", "no-such-code-page"));
        }

        [Fact]
        public void QrFileCustomHasTheSizeOfItsVersion()
        {
            string file = Path.Combine(StandIn.TempDir(), "v5.bmp");
            Assert.True(new QrCodeService().QrFileCustom(file, 5, "hello"));
            using (var v5 = new Bitmap(file))
            {
                // Version 5 is 37 modules wide; adding 4 quiet modules on each side at 20 px per
                // module gives 900 px.
                Assert.Equal((37 + 8) * 20, v5.Height);
                Assert.Equal(Color.Black.ToArgb(), v5.GetPixel(4 * 20 + 10, 4 * 20 + 10).ToArgb());
            }
        }

        [Fact]
        public void VatEULooksUpTaxpayers()
        {
            var vat = new VatEUService();
            using (new StandIn("VatEU/server.py", 47122))
            {
                // Surrounding spaces are accepted, and the country code SI comes back apart from
                // the number.
                var found = vat.VatEUGetByFullVat(" SI12345678 ");
                Assert.True(found.success && found.valid);
                Assert.Equal("Primer d.o.o.", found.name);
                Assert.Equal("SI", found.memberStateCode);
                // An unregistered number is a successful lookup with valid false.
                var unknown = vat.VatEUGetByCountryAndVat("SI", "99999999");
                Assert.True(unknown.success);
                Assert.False(unknown.valid);
            }
            // Both calls run after the server has stopped, so neither can succeed.
            Assert.False(vat.VatEUGetByFullVat("SI1").success);
            Assert.False(vat.VatEUGetByFullVat("SI12345678").success); // no service
        }
    }
}
