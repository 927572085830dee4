/*
 * Checks BizBoxAccountService login, the four TransformEslog variants of BizBoxDocumentService
 * against the WebStandIn server, and InfoService. The test document contains Č, so how that letter
 * survives tells the string, code page and file variants apart. The constructor logs in for each
 * test and hands the returned user GUID to the document service.
 */
using System;
using System.IO;
using System.Text;
using si.renvilio.net.utils.bizbox;
using si.renvilio.net.utils.general;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class BizBoxTests : IClassFixture<WebStandIn>
    {
        const string Invoice = "<?xml version=\"1.0\"?><Invoice>Čevlji</Invoice>";
        readonly string url;
        readonly BizBoxDocumentService documents;

        public BizBoxTests(WebStandIn standIn)
        {
            url = standIn.Url + "/eStoritveRest/EStoritveRest";
            var login = new BizBoxAccountService(url).Login("demo", "demo-geslo");
            documents = new BizBoxDocumentService(url, login.data);
        }

        /// <summary>
        /// Returns a unique temp path and writes text to it only when text is given, so the same
        /// helper makes both input and output files.
        /// </summary>
        static string Temp(string text = null)
        {
            string path = Path.Combine(Path.GetTempPath(), "bizbox-" + Guid.NewGuid().ToString("N"));
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void LoginGivesTheUserGuidAndRefusesAWrongPassword()
        {
            var account = new BizBoxAccountService { BaseUrl = url };
            Assert.True(Guid.TryParse(account.Login("demo", "demo-geslo").data, out _));
            var wrong = account.Login("demo", "wrong");
            Assert.False(wrong.success);
            Assert.Equal("401", wrong.errorCode);
        }

        [Fact]
        public void TransformEslogReturnsTheTransformedDocument()
        {
            var result = documents.TransformEslog("info@example.invalid", documents.DocumentTypeUbl21, Invoice);
            Assert.True(result.success);
            // The result wraps the input body in a Document element carrying the requested format
            // and eAddress.
            Assert.Contains("<Document format=\"UBL.2_1\" eAddress=\"info@example.invalid\">\n<Invoice>Čevlji</Invoice>", result.data);
        }

        [Fact]
        public void TransformEslogCPReadsTheAnswerInTheCodePage()
        {
            // The input declares windows-1250 and the answer is read in code page 1250, so Č must
            // come back intact.
            var result = documents.TransformEslogCP(1250, "a@b", documents.DocumentTypeEslog20, Invoice.Replace("?>", " encoding=\"windows-1250\"?>"));
            Assert.Contains("<Invoice>Čevlji</Invoice>", result.data);
        }

        [Fact]
        public void TransformEslogFileWritesUtf8()
        {
            string output = Temp();
            var result = documents.TransformEslogFile("a@b", documents.DocumentTypeEslog16, Temp(Invoice), output);
            // With a file output the result data is empty and the document goes to the file, read
            // back here as UTF-8.
            Assert.Equal("", result.data);
            Assert.Contains("format=\"ESLOG.E\"", File.ReadAllText(output, Encoding.UTF8));
        }

        [Fact]
        public void TransformEslogFileCPWritesTheCodePage()
        {
            string output = Temp();
            Assert.True(documents.TransformEslogFileCP("windows-1250", "a@b", documents.DocumentTypeEslog20, Temp(Invoice), output).success);
            byte[] bytes = File.ReadAllBytes(output);
            Assert.Contains("<Invoice>Čevlji</Invoice>", Encoding.GetEncoding(1250).GetString(bytes));
            // 0xC8 is Č in code page 1250, while UTF-8 encodes that letter as two other bytes, so
            // this checks the file was not written as UTF-8.
            Assert.Contains((byte)0xC8, bytes);
        }

        [Fact]
        public void TransformRefusesAnUnknownGuidOrFormat()
        {
            // A random GUID that never logged in is refused with 401, and an unknown format gives
            // 400 with the allowed-formats message in data.
            Assert.Equal("401", new BizBoxDocumentService(url, Guid.NewGuid().ToString()).TransformEslog("a@b", "UBL.2_1", Invoice).errorCode);
            var bad = documents.TransformEslog("a@b", "PDF", Invoice);
            Assert.Equal("400", bad.errorCode);
            Assert.StartsWith("docFormatOut must be one of", bad.data);
        }

        [Fact]
        public void InfoServiceReportsDirectoryAndVersions()
        {
            var info = new InfoService();
            Assert.Equal(Directory.GetCurrentDirectory(), info.GetCurrentDirectory());
            Assert.Equal(typeof(InfoService).Assembly.GetName().Version.ToString(), info.GetAssemblyVersion());
            Assert.False(string.IsNullOrEmpty(info.GetFileVersion()));
        }
    }
}
