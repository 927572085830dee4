/*
 * Drives EllyService over HTTP against the server that the WebStandIn fixture serves at Url; the
 * whole class shares that server. Each test instance configures, initializes and authenticates its
 * own service in the constructor, then works on payments under identifiers of its own so the
 * tests' payments stay apart. The tests fix the payment life cycle the server follows: pending
 * after a start, done after the first poll, then cancel, resend or void. They also fix how
 * lastError keeps a failed call's HTTP status and body until a successful call clears it.
 */
using System;
using System.Linq;
using System.Threading;
using si.renvilio.net.utils.ellypos;
using si.renvilio.net.utils.ellypos.ellymodels;
using Xunit;

namespace si.renvilio.net.utils.Tests
{
    public class EllyTests : IClassFixture<WebStandIn>
    {
        const string Terminal = "a3f1c2d4-0000-4000-8000-000000000001";
        readonly EllyConfigModel config;
        readonly EllyService elly = new EllyService();

        public EllyTests(WebStandIn standIn)
        {
            // Each test builds its own config, so a test may change it, as the wrong-secret test
            // does, without touching the others.
            config = new EllyConfigModel { baseUrl = standIn.Url, timeoutSeconds = 10, ecrIdentifier = "ECR-1",
                ecrSecret = "5d1f7085908cdb9366946977f0a232b71d40419453823cc37e595a2ed96c28ce" };
            Assert.True(elly.Initialize(config));
            Assert.True(elly.Authenticate());
        }

        /// <summary>
        /// The default amount 12.50 is what the poll and void tests expect back.
        /// </summary>
        EllyPaymentStatusModel Start(string id, string amount = "12.50") =>
            elly.PaymentStart(new EllyPaymentInfoModel { paymentIdentifier = id, terminalIdentifier = Terminal,
                referenceNumber = "R-" + id, currencyCode = "EUR", amount = amount, timeoutSeconds = 60 });

        [Fact]
        public void AuthenticateRefusesAWrongSecret()
        {
            config.ecrSecret = "00";
            var other = new EllyService();
            other.Initialize(config);
            Assert.False(other.Authenticate());
            Assert.Equal(401, other.lastError.errorCode);
        }

        [Fact]
        public void TerminalListNamesTheTerminals()
        {
            Assert.Equal(new[] { "Blagajna 1", "Blagajna 2" }, elly.TerminalList().Select(t => t.name));
        }

        [Fact]
        public void PaymentStartLeavesThePaymentPending()
        {
            var status = Start("start-1", "7.05");
            Assert.Equal("PENDING|7.05|EUR|R-start-1", status.status + "|" + status.amount + "|" + status.currencyCode + "|" + status.referenceNumber);
        }

        [Fact]
        public void PaymentInfoPollsThePaymentToDone()
        {
            Start("info-1");
            // The first poll after a start already reports DONE, with a 26-character transaction
            // identifier and the amount on the slip.
            var status = elly.PaymentInfo("info-1");
            Assert.Equal("DONE", status.status);
            Assert.Equal(26, status.transactionIdentifier.Length);
            Assert.Contains("Amount: 12.50 EUR", status.slipOriginalTextNarrow);
        }

        [Fact]
        public void EachPaymentGoesOutInTheLanguageSetLast()
        {
            Start("lang-en");
            elly.languageIso2 = "sl";
            Start("lang-sl");
            Assert.StartsWith("PLACILO", elly.PaymentInfo("lang-sl").slipCopyTextNarrow);
        }

        [Fact]
        public void PaymentResendNeedsAFinishedPayment()
        {
            Start("resend-1");
            // A resend of a still pending payment is refused with 409; polling the payment to DONE
            // first makes the same call succeed.
            Assert.False(elly.PaymentResend("resend-1"));
            Assert.Equal(409, elly.lastError.errorCode);
            elly.PaymentInfo("resend-1");
            Assert.True(elly.PaymentResend("resend-1"));
        }

        [Fact]
        public void PaymentCancelCancelsAPendingPaymentOnce()
        {
            Start("cancel-1");
            Assert.True(elly.PaymentCancel("cancel-1"));
            Assert.Equal("CANCELED", elly.PaymentInfo("cancel-1").status);
            Assert.False(elly.PaymentCancel("cancel-1"));
        }

        [Fact]
        public void PaymentVoidVoidsTheOriginalPayment()
        {
            Start("void-orig");
            // The poll first moves the original to DONE. The void then carries the original's
            // amount and leaves the original VOIDED.
            elly.PaymentInfo("void-orig");
            Assert.True(elly.PaymentVoid(new EllyPaymentVoidModel { paymentIdentifier = "void-new", paymentIdentifierOriginal = "void-orig", timeoutSeconds = 60 }));
            Assert.Equal("12.50", elly.PaymentInfo("void-new").amount);
            Assert.Equal("VOIDED", elly.PaymentInfo("void-orig").status);
        }

        /// <summary>Like a busy UI thread: work posted back to it never runs.</summary>
        class StalledContext : SynchronizationContext
        {
            /// <summary>
            /// Drops every posted callback, so a call that waits for work posted back to this
            /// context can never finish.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { }
        }

        [Fact]
        public void CallsReturnOnAThreadWithASynchronizationContext()
        {
            bool done = false;
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new StalledContext());
                done = elly.Authenticate() && elly.TerminalList() != null;
            }) { IsBackground = true };
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(30)) && done);
        }

        [Fact]
        public void AnUnknownPaymentLeavesTheErrorAndIdentifiersAreNew()
        {
            // A freshly generated identifier is unknown to the server: PaymentInfo gives null, and
            // lastError keeps the 404 and the response body.
            Assert.Null(elly.PaymentInfo(elly.GenerateIdentifier()));
            Assert.Equal(404, elly.lastError.errorCode);
            Assert.Contains("Payment not found", elly.lastError.errorHttpContent);
            Assert.NotEqual(elly.GenerateIdentifier(), elly.GenerateIdentifier());
        }

        [Fact]
        public void ASuccessfulCallClearsTheLastError()
        {
            Start("clear-1");
            Start("clear-2");
            // Each pass first makes a call fail so that lastError is set, then checks that the
            // successful call clears it. The order matters: polling clear-2 to DONE lets the
            // resend and the void that follow succeed.
            foreach (Func<bool> call in new Func<bool>[] { () => elly.PaymentCancel("clear-1"), () => elly.PaymentInfo("clear-2") != null, () => elly.PaymentResend("clear-2"),
                () => elly.PaymentVoid(new EllyPaymentVoidModel { paymentIdentifier = "clear-3", paymentIdentifierOriginal = "clear-2", timeoutSeconds = 60 }) })
            {
                Assert.Null(elly.PaymentInfo("clear-none"));
                Assert.True(call());
                Assert.Null(elly.lastError);
            }
        }
    }
}
