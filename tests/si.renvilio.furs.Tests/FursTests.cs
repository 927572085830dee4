/*
 * Runs the CFurs client over HTTPS against a local python server, using certificates made for the
 * test run. The tests check ZOI calculation, QR text and images, echo, business premise and
 * invoice requests, refused invoices, and behaviour without an active certificate. FursStand is a
 * class fixture, so one certificate home and one server serve all tests. xUnit creates a new
 * FursTests instance per test, so every test refreshes the certificate list and activates the
 * first certificate before it runs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using si.renvilio.furs;
using Xunit;

namespace si.renvilio.furs.Tests
{
    // Makes the certificates in a HOME of its own (stubs/FursServer/make_certs.sh) before any
    // certificate store is opened in this process, and runs the FURS stand-in on a free port.
    public class FursStand : IDisposable
    {
        public readonly string Home = Path.Combine(Path.GetTempPath(), "furs-" + Guid.NewGuid().ToString("N"));
        public readonly string Url;
        readonly Process server;

        /// <summary>
        /// Goes five levels up from the build output directory to the folder holding make_certs.sh
        /// and furs_server.py.
        /// </summary>
        static string Stubs => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/FursServer"));

        public FursStand()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            // The server reads server.pem, server.key and ca.pem from Home, and the ZOI test signs
            // with client.key from there.
            Run("sh", Path.Combine(Stubs, "make_certs.sh") + " " + Home);
            server = Process.Start(new ProcessStartInfo("python3", $"{Stubs}/furs_server.py --cert {Home}/server.pem --key {Home}/server.key --ca {Home}/ca.pem")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The first line the server prints holds the port as its third space-separated word;
            // it is awaited for up to 20 seconds.
            var line = server.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(20000), "stand-in did not start");
            Url = "https://127.0.0.1:" + line.Result.Split(' ')[2] + "/v1/cash_registers";
        }

        public static string Run(string file, string args)
        {
            var p = Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(60000) && p.ExitCode == 0, file + " " + args);
            return output;
        }

        public void Dispose()
        {
            // Home and its certificates are deleted only after the server is killed.
            server.Kill();
            Directory.Delete(Home, true);
        }
    }

    public class FursTests : IClassFixture<FursStand>
    {
        readonly FursStand stand;
        readonly CFurs furs = new CFurs();
        static readonly DateTime Issued = new DateTime(2015, 8, 15, 10, 13, 32);

        public FursTests(FursStand stand)
        {
            this.stand = stand;
            furs.furs_url = stand.Url;
            Assert.True(furs.CertificateListRefresh());
            // Only the first thumbprint is activated, and LastError becomes the assertion message
            // if activation fails.
            Assert.True(furs.CertificateActivate(furs.CertificateListThumbprints()[0]), furs.LastError());
        }

        SFurs_InvoiceRequest Invoice(string tax_number)
        {
            // The VAT figures agree: 15.70 plus 3.45 gives the 19.15 used as invoice and payment
            // amount. protected_id is the ZOI of the same tax number, time, numbers and amount, so
            // the request is consistent as sent.
            var tax = new SFurs_TaxesPerSeller();
            tax.VatAdd(new SFurs_VAT(22, 15.70, 3.45));
            var invoice = new SFurs_Invoice { tax_number = tax_number, issue_date_time = Issued, numbering_structure = "B",
                invoice_identifier = new SFurs_InvoiceIdentifier("BP101", "B1", "11"), invoice_amount = 19.15, payment_amount = 19.15, operator_tax_number = "12345678" };
            invoice.TaxesPerSellerAdd(tax);
            invoice.protected_id = furs.CalculateZOI(new SFurs_ZOI(tax_number, Issued, "11", "BP101", "B1", 19.15));
            return new SFurs_InvoiceRequest(new SFurs_Header(), invoice);
        }

        [Fact]
        public void ZoiIsMd5OfOpensslSignature()
        {
            string input = Path.Combine(stand.Home, "zoi.txt");
            // The ZOI input is the tax number, the issue time as 15.08.2015 10:13:32, then 11,
            // BP101, B1 and 19.15. openssl signs it with SHA-256 using client.key, and the
            // expected ZOI is the lowercase hex MD5 of that signature without dashes.
            File.WriteAllText(input, "1234567815.08.2015 10:13:3211BP101B119.15");
            FursStand.Run("openssl", $"dgst -sha256 -sign {stand.Home}/client.key -out {input}.sig {input}");
            string expected = BitConverter.ToString(MD5.Create().ComputeHash(File.ReadAllBytes(input + ".sig"))).Replace("-", "").ToLower();
            Assert.Equal(expected, furs.CalculateZOI(new SFurs_ZOI("12345678", Issued, "11", "BP101", "B1", 19.15)));
        }

        [Fact]
        public void ZoiInputKeepsTheLeadingZeroAndTheInvariantTime()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("fi-FI"); // time separator "."
            try
            {
                // Under this culture the amount 0.5 must still appear as 0.50 with a dot and the
                // time with colons, so the ZOI input does not depend on the thread culture; only
                // the first line is compared.
                Assert.StartsWith("1234567815.08.2015 10:13:3211BP101B10.50" + Environment.NewLine,
                    furs.TestZOI(new SFurs_ZOI("12345678", Issued, "11", "BP101", "B1", 0.5)));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void QrTextAndImages()
        {
            var qr = new SFurs_QRCode("a7e5f55e1dbb48b799268e1a6d8618a3", "12345678", Issued);
            Assert.Equal("223175087923687075112234402528973166755123456781508151013321", qr.GetQRCodeText());
            using (Bitmap code = furs.GenerateQR(qr))
            using (Bitmap blank = furs.GenerateQRBlank())
            {
                // Both images have the same size, and the corner pixel is white; the pixel at
                // 16,16 is black in the code and white in the blank.
                Assert.Equal(code.Size, blank.Size);
                Assert.Equal(Color.White.ToArgb(), code.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), code.GetPixel(16, 16).ToArgb());
                Assert.Equal(Color.White.ToArgb(), blank.GetPixel(16, 16).ToArgb());
            }
            string file = Path.Combine(stand.Home, "qr.png");
            // The file is written into Home, which Dispose deletes.
            Assert.True(furs.GenerateQRFile(qr, file));
            Assert.True(new FileInfo(file).Length > 0);
        }

        [Fact]
        public void Echo()
        {
            // The null-conditional lets a null response fail the equality instead of throwing.
            Assert.Equal("test", furs.FursEcho(new SFurs_EchoRequest("test"))?.echo_response);
        }

        [Fact]
        public void BusinessPremiseIsRegistered()
        {
            var premise = new SFurs_BusinessPremise("12345678", "BP101", new SFurs_BPIdentifier(new SFurs_RealEstateBP(new SFurs_PropertyID(365, 12, 3),
                new SFurs_Address("Trg", "4", "", "Ljubljana", "Ljubljana", "1000"))), new DateTime(2026, 1, 1), "", new System.Collections.Generic.List<SFurs_SoftwareSupplier>(), "");
            premise.SoftwareSupplierAdd(new SFurs_SoftwareSupplier(SFurs_SoftwareSupplier_Choice.TaxNumber, "87654321"));
            var request = new SFurs_BusinessPremiseRequest(new SFurs_Header(), premise);
            var response = furs.FursBusinessPremise(request);
            Assert.True(response != null, furs.LastError());
            Assert.Null(response.error);
            // The response header echoes the message_id of the request header.
            Assert.Equal(request.header.message_id, response.header.message_id);
        }

        [Fact]
        public void InvoiceGetsEor()
        {
            var response = furs.FursInvoice(Invoice("12345678"));
            Assert.True(response != null, furs.LastError());
            Assert.Null(response.error);
            Assert.True(Guid.TryParse(response.unique_invoice_id, out _));
            // A second invoice with an empty operator tax number and foreign_operator set is also
            // accepted.
            var foreign = Invoice("12345678");
            foreign.invoice.operator_tax_number = "";
            foreign.invoice.foreign_operator = true;
            Assert.Null(furs.FursInvoice(foreign).error);
        }

        [Fact]
        public void RefusedInvoiceHasErrorAndLastError()
        {
            // Tax number 123 is refused with S003, the response keeps an empty unique_invoice_id,
            // and LastError starts with the code.
            var response = furs.FursInvoice(Invoice("123"));
            Assert.Equal("S003", response.error.error_code);
            Assert.Equal("", response.unique_invoice_id);
            Assert.StartsWith("S003", furs.LastError());
        }

        [Fact]
        public void NoActiveCertificate()
        {
            // This CFurs never activated a certificate. Invoice still computes its ZOI with the
            // fixture's activated furs, so only the request goes through idle.
            var idle = new CFurs { furs_url = stand.Url };
            Assert.Null(idle.CalculateZOI(new SFurs_ZOI()));
            Assert.Null(idle.FursInvoice(Invoice("12345678")));
            Assert.Equal("No active certificate", idle.LastError());
            Assert.False(idle.CertificateActivate("00"));
        }
    }
}
