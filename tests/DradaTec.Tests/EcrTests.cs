/*
 * Drives EcrPublicService against the terminal process that EcrTerminal starts once for this
 * class, and against bare TcpListeners that refuse or never answer. Run wires every event into a
 * blocking queue and reads until a set number of outcomes arrive; ACKs and holds don't count as
 * outcomes. Outcome does the same by polling GetEventMessage, for services started with
 * StartNoEvents. The tests cover a sale, a refund after a failed start, a decline, a rejected
 * amount, cancel, a timeout and the parsing of large batch totals.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DradaTec.Ecr;
using Xunit;

namespace DradaTec.Tests
{
    public class EcrTests : IClassFixture<EcrTerminal>
    {
        readonly int port;
        public EcrTests(EcrTerminal terminal) { port = terminal.Port; }

        static EcrPublicConfig Config(int port) => new EcrPublicConfig { networkIp = "127.0.0.1", networkPort = port };

        /// <summary>
        /// Starts a service with events on the port, runs the job, and collects the events up to
        /// the outcomes-th that is neither an ACK nor a hold. Stop must raise nothing.
        /// </summary>
        static List<EcrEventMessage> Run(int port, Action<EcrPublicService> job, int outcomes = 1)
        {
            // A BlockingCollection lets the loop below wait for events with a timeout, whatever
            // thread raises them.
            var events = new BlockingCollection<EcrEventMessage>();
            void add(string type, object data) => events.Add(new EcrEventMessage { eventType = type, data = data });
            var ecr = new EcrPublicService();
            ecr.MessageAck += () => add("Ack", null);
            ecr.MessageHold += text => add("Hold", text);
            ecr.MessageTransaction += msg => add("Transaction", msg);
            ecr.MessageError += (source, text) => add("Error", text);
            ecr.MessageCancelTransaction += text => add("CancelTransaction", text);
            ecr.MessageTimeout += text => add("Timeout", text);
            ecr.Start(Config(port));
            job(ecr);
            var seen = new List<EcrEventMessage>();
            // Each take waits up to 25 seconds. If nothing comes, the loop ends and returns what
            // was seen, so a missing outcome fails in the caller's asserts instead of hanging. For
            // example, with outcomes = 2 and the events Ack, Hold, Transaction, CancelTransaction,
            // the loop stops after CancelTransaction.
            while (events.TryTake(out var e, 25000))
            {
                seen.Add(e);
                // The decrement runs only for outcome events, because && short-circuits on Ack and
                // Hold.
                if (e.eventType != "Ack" && e.eventType != "Hold" && --outcomes == 0) break;
            }
            ecr.Stop();
            // Any event arriving within 300 ms after Stop fails the test, and the message names
            // its type and data.
            Assert.False(events.TryTake(out var late, 300), "Stop raised " + late?.eventType + " " + late?.data);
            return seen;
        }

        /// <summary>
        /// Shortcut for a single sale whose last event is taken as the Transaction outcome; the
        /// cast throws if that event is an Error instead.
        /// </summary>
        static EcrPublicTransactionMessage Sale(int port, int amount) =>
            (EcrPublicTransactionMessage)Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = amount })).Last().data;

        [Fact]
        public void SaleComesBackApprovedForTheAmountSent()
        {
            var seen = Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 1250 }));
            // The second hold is an extended one.
            Assert.Equal(new[] { "VSTAVI KARTICO", "VNESI PIN" }, seen.Where(e => e.eventType == "Hold").Select(e => ((string)e.data).Trim()));
            // The last event is the outcome that ended Run's loop.
            var msg = (EcrPublicTransactionMessage)seen.Last().data;
            Assert.Equal(1250, msg.amount);
            Assert.True(msg.isSale);
            Assert.Equal("00", msg.status);
            Assert.Equal("411111******1111", msg.cardNumber);
        }

        /// <summary>The first queued event that is neither an ACK nor a hold.</summary>
        static EcrEventMessage Outcome(EcrPublicService ecr)
        {
            var clock = Stopwatch.StartNew();
            EcrEventMessage e;
            // Ends on the first event that is not null, Ack or Hold, or after 10 seconds. On
            // timeout, e may still be null or an Ack or Hold, and callers get that value.
            while (((e = ecr.GetEventMessage()) == null || e.eventType == "Ack" || e.eventType == "Hold") && clock.ElapsedMilliseconds < 10000)
                Thread.Sleep(50);
            return e;
        }

        [Fact]
        public void RefundIsQueuedWithoutEventsAfterAFailedStartAndSaleAfterARestart()
        {
            // Binding to port 0 and stopping at once yields a port with no listener, so the first
            // StartNoEvents must fail with SocketException.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int closedPort = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            var ecr = new EcrPublicService();
            Assert.Throws<SocketException>(() => ecr.StartNoEvents(Config(closedPort)));
            // The same instance is started again after the failed start, this time on the live
            // terminal port.
            ecr.StartNoEvents(Config(port));
            ecr.StartTransactionRefund(new EcrPublicTransactionMessage { amount = 800 });
            var msg = (EcrPublicTransactionMessage)Outcome(ecr).data;
            Assert.True(msg.isRefund);
            Assert.Equal(800, msg.amount);
            Assert.Equal("00", msg.status);
            ecr.Stop();
            // Stop followed by a fresh StartNoEvents checks that the service can be restarted and
            // still sends a new sale.
            ecr.StartNoEvents(Config(port));
            ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 900 });
            var e = Outcome(ecr);
            ecr.Stop();
            // e?.eventType turns a null from Outcome's timeout into a plain assert failure.
            Assert.Equal("Transaction", e?.eventType);
            Assert.Equal(900, ((EcrPublicTransactionMessage)e.data).amount);
        }

        [Fact]
        public void TerminalDeclinesOverLimitAndRejectsZero()
        {
            // 60000 is over the terminal's limit and comes back with status 05. The zero amount
            // instead ends as an Error event carrying the terminal's text.
            Assert.Equal("05", Sale(port, 60000).status);
            var error = Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 0 })).Last();
            Assert.Equal("Error", error.eventType);
            Assert.Equal("NAPACEN ZNESEK", ((string)error.data).Trim());
        }

        [Fact]
        public void CancelEndsTheRunningSale()
        {
            // Cancel is sent right after the sale starts, and Run waits for two outcomes. The
            // running sale must end as a non-00 Transaction before the CancelTransaction event.
            var outcomes = Run(port, ecr =>
            {
                ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 700 });
                ecr.StartTransactionCancelCurrent();
            }, 2).Where(e => e.eventType != "Ack" && e.eventType != "Hold").ToList();
            Assert.Equal(new[] { "Transaction", "CancelTransaction" }, outcomes.Select(e => e.eventType));
            Assert.NotEqual("00", ((EcrPublicTransactionMessage)outcomes[0].data).status);
            Assert.Equal("PREKINJENO", outcomes[1].data);
        }

        [Fact]
        public void SilentTerminalTimesOutAndTheNextRequestIsSent()
        {
            // This listener accepts the connection but never replies, so the sale has to end in
            // MessageTimeout.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var ecr = new EcrPublicService();
            var timeout = new ManualResetEventSlim();
            ecr.MessageTimeout += text => timeout.Set();
            try
            {
                ecr.Start(Config(((IPEndPoint)silent.LocalEndpoint).Port));
                var terminal = silent.AcceptSocket();
                ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 100 });
                Assert.True(timeout.Wait(25000));
                var sent = new byte[4096];
                terminal.ReceiveTimeout = 2000;
                // Reads bytes already sent for the first sale, at most 4096, before the buffer is
                // cleared, so the check below looks at the next read.
                terminal.Receive(sent);
                Array.Clear(sent, 0, sent.Length);
                // A new request is sent again, not refused for the last one's retries.
                ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 100 });
                terminal.Receive(sent);
                // 2 is ASCII STX, expected as the first byte of the new request.
                Assert.Equal(2, sent[0]);
            }
            finally { ecr.Stop(); silent.Stop(); }
        }

        [Fact]
        public void BatchTotalsAboveTheIntRangeAreRead()
        {
            // The fields up to the signature flag as the stand-in sends them, then the acquirer
            // group: name, debit count and total, refund count and total.
            string reply = "100100000101000000010001261218120000\x1c" + string.Join("\x1c", "000000001250", "", "+0", "978",
                "C", "411111******1111", "2512", "", "", "A00001", "12345678", "123456789012345", "RENVILIO TEST",
                "", "", "", "", "", "", "ODOBRENO", "", "", "", "0", "BANKA     0012003000000000000100000000999") + "\x1c";
            // Parse takes the raw ASCII bytes of one reply, whose fields are separated by 0x1C
            // (ASCII FS).
            var trx = EcrMessageRecvTransaction.Parse(System.Text.Encoding.ASCII.GetBytes(reply));
            // 3,000,000,000 is above Int32.MaxValue (2,147,483,647), so this passes only if the
            // debit total is kept as a 64-bit value.
            Assert.Equal(3000000000L, trx.debitTransactionAmount);
            Assert.Equal(999L, trx.refundTransactionAmount);
        }
    }
}
