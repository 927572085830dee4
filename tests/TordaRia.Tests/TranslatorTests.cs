/*
 * Starts the translation server on the port of GoogleTranslateUrl from App.config, once for
 * TranslatorTests. It then checks CGoogleTranslator.Translate through that server for the
 * translated text, kept quotes, and an HTTP 400 for an unknown language code.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using Xunit;

namespace TordaRia.Tests
{
    /// <summary>
    /// Starts stubs/GoogleTranslate on the port that App.config's GoogleTranslateUrl names.
    /// </summary>
    public sealed class TranslateServer : IDisposable
    {
        readonly Process server;

        public TranslateServer()
        {
            int port = new Uri(ConfigurationManager.AppSettings["GoogleTranslateUrl"]).Port;
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "translate_server.py");
            server = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            var listening = server.StandardOutput.ReadLineAsync();
            // Result is null when the process closes its output without printing anything, which
            // also counts as a failed start.
            if (!listening.Wait(10000) || listening.Result == null)
                throw new InvalidOperationException("translate stand-in did not start on port " + port);
        }

        public void Dispose()
        {
            server.Kill();
            server.Dispose();
        }
    }

    public class TranslatorTests : IClassFixture<TranslateServer>
    {
        [Fact]
        public void TranslatesThroughTheService()
        {
            Assert.Equal("It's a dober dan", new CGoogleTranslator().Translate("It's a good day", CGoogleTranslator.English, CGoogleTranslator.Slovenian));
        }

        [Fact]
        public void QuotesInTheTranslationAreKept()
        {
            // The escaped quotes around "good" must reach the result unchanged.
            Assert.Equal("A \"good\" dan", new CGoogleTranslator().Translate("A \"good\" day", CGoogleTranslator.English, CGoogleTranslator.Slovenian));
        }

        [Fact]
        public void UnknownLanguageCodeIsAnError()
        {
            // 99 is not a known language code. The 400 response surfaces as a WebException whose
            // Response carries the status.
            var error = Assert.Throws<WebException>(() => new CGoogleTranslator().Translate("Good day", CGoogleTranslator.English, 99));
            Assert.Equal(HttpStatusCode.BadRequest, ((HttpWebResponse)error.Response).StatusCode);
        }
    }
}
