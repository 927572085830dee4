/*
 * Runs AjpesTurizemService in test mode against a local python server on a fixed port, with the
 * shared test certificates and a fixed user name and password. The tests check a batch with one
 * refused row, a monthly report, the country list, refused credentials, and that rows go only into
 * an open batch. Each test gets a new client that sets the credentials and activates the only
 * listed certificate.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using si.renvilio.net.utils.ajpes;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    // Runs stubs/Ajpes on the port of AjpesTestUrl in App.config, with the certificates of CertificateHome.
    public class AjpesStand : IDisposable
    {
        readonly Process server;

        public AjpesStand()
        {
            string home = CertificateHome.Dir;
            // The user name and password given to the server are the ones the test constructor
            // passes to AjpesUsernamePassword.
            server = Process.Start(new ProcessStartInfo("python3", $"{CertificateHome.Stubs}/Ajpes/ajpes_server.py --port 47130 --cert {home}/server.pem " +
                $"--key {home}/server.key --ca {home}/ca.pem --username gost --password geslo") { UseShellExecute = false, RedirectStandardOutput = true });
            // Waits up to 20 seconds for any first output line before the tests start.
            Assert.True(server.StandardOutput.ReadLineAsync().Wait(20000), "stand-in did not start");
        }

        public void Dispose() => server.Kill();
    }

    public class AjpesTests : IClassFixture<AjpesStand>
    {
        readonly AjpesTurizemService ajpes = new AjpesTurizemService { AjpesTestMode = true };

        public AjpesTests(AjpesStand stand)
        {
            ajpes.AjpesUsernamePassword("gost", "geslo");
            // Single requires exactly one certificate in the list, and activation must succeed
            // before any test runs.
            Assert.True(ajpes.CertifikatAktiviraj(ajpes.CertifikatList().Single()));
        }

        /// <summary>
        /// Only the country code varies; arrival is today and departure three days later.
        /// </summary>
        static KnjigaGostovModel Guest(string country) => new KnjigaGostovModel { first_name = "Ana", last_name = "Novak", gender = "F",
            birthday = new DateTime(1990, 5, 1), country_code = country, document_type = "PL", identification_document = "PB123",
            date_of_arrival = DateTime.Today, date_of_departure = DateTime.Today.AddDays(3), status = 1, tourist_tax = 2.5 };

        [Fact]
        public void GuestBookWithOneBadRow()
        {
            Assert.True(ajpes.KnjigaGostovZacni());
            Assert.True(ajpes.KnjigaGostovDodaj(Guest("AT")));
            // XX is expected to be refused. The counts are one success and one failure, and rows
            // come back in the order added. The refused row has rowId 2, an errorText equal to the
            // description of the same errorId in GetSifrantNapak, and a message naming XX.
            Assert.True(ajpes.KnjigaGostovDodaj(Guest("XX")));
            var status = ajpes.KnjigaGostovPoslji();
            Assert.Equal(new[] { 1, 1 }, new[] { status.successCount, status.failedCount });
            Assert.False(string.IsNullOrEmpty(status.packetId));
            var rows = ajpes.KnjigaGostovOdgovor();
            Assert.Equal(new[] { true, false }, rows.Select(r => r.success));
            Assert.Empty(rows[0].getStatus());
            var error = rows[1].getStatus().Single();
            Assert.Equal(2, error.rowId);
            Assert.Equal(ajpes.GetSifrantNapak().Single(n => n.errorId == error.errorId).description, error.errorText);
            Assert.Contains("XX", error.errorMessage);
            Assert.True(ajpes.KnjigaGostovZakljuci());
        }

        [Fact]
        public void MonthlyReport()
        {
            Assert.True(ajpes.MesecnoPorociloZacni());
            Assert.True(ajpes.MesecnoPorociloDodaj(new MesecnoPorociloModel { object_identifier = 7, year = DateTime.Today.Year,
                month = DateTime.Today.Month, status = 1, units_sold = 12, opened_days = 20 }));
            var status = ajpes.MesecnoPorociloPoslji();
            Assert.Equal(new[] { 1, 0 }, new[] { status.successCount, status.failedCount });
            Assert.True(ajpes.MesecnoPorociloOdgovor().Single().success);
            Assert.True(ajpes.MesecnoPorociloZakljuci());
        }

        [Fact]
        public void CountryCodeList()
        {
            var slovenia = ajpes.GetSifrantDrzav().Single(d => d.code == "SI");
            Assert.Equal(new[] { "SVN", "Slovenija" }, new[] { slovenia.code3, slovenia.name });
        }

        [Fact]
        public void WrongCredentialsAreRefused()
        {
            // After the password change, the next request throws a WebException whose message
            // contains AJPES 1:.
            ajpes.AjpesUsernamePassword("gost", "napacno");
            Assert.Contains("AJPES 1:", Assert.Throws<WebException>(() => ajpes.GetSifrantTipDokumenta()).Message);
        }

        [Fact]
        public void RowsGoOnlyIntoAnOpenBatch()
        {
            // Before KnjigaGostovZacni, adding returns false and KnjigaGostovPoslji returns null;
            // after KnjigaGostovZakljuci, rows are refused again.
            Assert.False(ajpes.KnjigaGostovDodaj(Guest("SI")));
            Assert.Null(ajpes.KnjigaGostovPoslji());
            ajpes.KnjigaGostovZacni();
            Assert.True(ajpes.KnjigaGostovZakljuci());
            Assert.False(ajpes.KnjigaGostovDodaj(Guest("SI")));
        }
    }
}
