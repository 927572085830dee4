using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using si.renvilio.net.utils.certificate;
using si.renvilio.net.utils.edavki;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    // Makes the test certificates in a HOME of its own (stubs/FursServer/make_certs.sh) before any
    // certificate store is opened, writes the portal's documents and runs stubs/EDavki on a free port.
    public class EDavkiStand : IDisposable
    {
        public readonly string Home = Path.Combine(Path.GetTempPath(), "edavki-" + Guid.NewGuid().ToString("N"));
        public readonly string Url, Thumbprint;
        public static readonly byte[] Pdf = { 37, 80, 68, 70, 0, 1, 255, 10 };
        readonly Process server;

        static string Stubs => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
        static string Day(int ago) => DateTime.Now.AddDays(-ago).ToString("s");

        public EDavkiStand()
        {
            Environment.SetEnvironmentVariable("HOME", Home);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            var make = Process.Start(new ProcessStartInfo("sh", $"{Stubs}/FursServer/make_certs.sh {Home}") { UseShellExecute = false });
            Assert.True(make.WaitForExit(60000) && make.ExitCode == 0, "make_certs.sh");
            Thumbprint = new X509Certificate2(Path.Combine(Home, ".config/.mono/certs/MY/client.cer")).Thumbprint;
            Directory.CreateDirectory(Path.Combine(Home, "data/R1"));
            File.WriteAllBytes(Path.Combine(Home, "data/R1/odlocba.pdf"), Pdf);
            string doc(string list, int tax, string number, int ago, string attachments = "") =>
                $"{{\"list\":\"{list}\",\"taxNumber\":{tax},\"documentNumber\":\"{number}\",\"formType\":\"DDV-O\",\"formVersion\":\"2\"," +
                $"\"status\":\"Oddan\",\"depositedTimestamp\":\"{Day(ago)}\",\"requestDocumentId\":\"Q{number}\",\"attachments\":[{attachments}]}}";
            File.WriteAllText(Path.Combine(Home, "data/documents.json"), "[" + string.Join(",",
                doc("received", 12345678, "R1", 1, "{\"id\":\"5\",\"type\":\"Odlocba\",\"fileName\":\"odlocba.pdf\",\"mimeType\":\"application/pdf\"}"),
                doc("received", 12345678, "R0", 20), doc("received", 87654321, "R2", 1), doc("deposited", 12345678, "V1", 3)) + "]");
            server = Process.Start(new ProcessStartInfo("python3", $"{Stubs}/EDavki/edavki_server.py --cert {Home}/server.pem " +
                $"--key {Home}/server.key --ca {Home}/ca.pem --data {Home}/data") { UseShellExecute = false, RedirectStandardOutput = true });
            var line = server.StandardOutput.ReadLineAsync();
            Assert.True(line.Wait(20000), "stand-in did not start");
            Url = "https://127.0.0.1:" + line.Result.Split(' ')[2] + "/SoapPortal/EdpSoapService.asmx";
        }

        public void Dispose()
        {
            server.Kill();
            Directory.Delete(Home, true);
        }
    }

    public class EDavkiTests : IClassFixture<EDavkiStand>
    {
        readonly EDavkiStand stand;
        readonly EDavkiService edavki = new EDavkiService();

        public EDavkiTests(EDavkiStand stand)
        {
            this.stand = stand;
            edavki.SetEDavkiUrl(stand.Url);
        }

        void Login()
        {
            edavki.SetCertificate(stand.Thumbprint.ToLower());
            Assert.True(edavki.Login(12345678, "FO"), edavki.lastError);
        }

        [Fact]
        public void CertificateListHoldsTheStoresThumbprints()
        {
            Assert.Equal(new[] { stand.Thumbprint.ToUpper() }, new CertificateService().LoadCertificateList());
        }

        [Fact]
        public void CertificateNamesAreSplitOut()
        {
            var cert = new CertificateService().LoadCertificate(stand.Thumbprint.ToLower());
            Assert.Equal(new[] { "client", "Test", "FURS Test CA", "Test", "client (FURS Test CA)" },
                new[] { cert.subject_common_name, cert.subject_organization, cert.issuer_common_name, cert.issuer_organization, cert.friendly_name });
            Assert.Null(new CertificateService().LoadCertificate("00"));
        }

        [Fact]
        public void LoginWithAThumbprintNotInTheStoreFails()
        {
            edavki.SetCertificate("0123456789ABCDEF0123456789ABCDEF01234567");
            Assert.False(edavki.Login(12345678, "FO"));
        }

        [Fact]
        public void ReceivedListHoldsTheTaxNumbersDocumentsOfTheLastDays()
        {
            Login();
            var doc = Assert.Single(edavki.PrejetiDokumentiList(10));
            Assert.Equal(new[] { "R1", "DDV-O", "2", "Oddan", "QR1" }, new[] { doc.documentNumber, doc.formType, doc.formVersion, doc.status, doc.requestDocumentId });
            Assert.Null(doc.attachements);
            Assert.Equal(2, edavki.PrejetiDokumentiList(30).Length);
        }

        [Fact]
        public void ReceivedListWithAttachments()
        {
            Login();
            var attachment = Assert.Single(Assert.Single(edavki.PrejetiDokumentiInPrilogeList(10)).attachements);
            Assert.Equal(new[] { "5", "Odlocba", "odlocba.pdf", "application/pdf" }, new[] { attachment.id, attachment.type, attachment.fileName, attachment.mimeType });
        }

        [Fact]
        public void DepositedList()
        {
            Login();
            Assert.Empty(edavki.VlozeniDokumentiList(2));
            Assert.Equal("V1", Assert.Single(edavki.VlozeniDokumentiList(5)).documentNumber);
        }

        [Fact]
        public void DepositedListWithAttachments()
        {
            Login();
            Assert.Empty(Assert.Single(edavki.VlozeniDokumentiInPrilogeList(5)).attachements);
        }

        [Fact]
        public void AttachmentList()
        {
            Login();
            Assert.Equal("odlocba.pdf", Assert.Single(edavki.PrilogeDokumentaList("R1")).fileName);
            Assert.Null(edavki.PrilogeDokumentaList("R2"));
            Assert.Contains("Unknown document R2", edavki.lastError);
        }

        [Fact]
        public void AttachmentIsDownloadedToTheFolder()
        {
            Login();
            Assert.True(edavki.PrenesiPrilogo(stand.Home, "prenos.pdf", "R1", "5"), edavki.lastError);
            Assert.Equal(EDavkiStand.Pdf, File.ReadAllBytes(Path.Combine(stand.Home, "prenos.pdf")));
            Assert.False(edavki.PrenesiPrilogo(stand.Home, "x.pdf", "R9", "5"));
            Assert.Contains("Unknown document R9", edavki.lastError);
            Assert.False(File.Exists(Path.Combine(stand.Home, "x.pdf")));
        }

        [Fact]
        public void LogoutEndsTheSession()
        {
            Login();
            Assert.True(edavki.Logout(), edavki.lastError);
            Assert.Null(edavki.PrejetiDokumentiList(10));
            Assert.Contains("Unknown session", edavki.lastError);
        }
    }
}
