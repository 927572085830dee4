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

        /// <summary>
        /// Starts a service with events on the port, runs the job, and collects the events up to
        /// the first that is neither an ACK nor a hold.
        /// </summary>
        static List<EcrEventMessage> Run(int port, Action<EcrPublicService> job)
        {
            var events = new BlockingCollection<EcrEventMessage>();
            void add(string type, object data) => events.Add(new EcrEventMessage { eventType = type, data = data });
            var ecr = new EcrPublicService();
            ecr.MessageAck += () => add("Ack", null);
            ecr.MessageHold += text => add("Hold", text);
            ecr.MessageTransaction += msg => add("Transaction", msg);
            ecr.MessageError += (source, text) => add("Error", text);
            ecr.MessageCancelTransaction += text => add("CancelTransaction", text);
            ecr.MessageTimeout += text => add("Timeout", text);
            ecr.Start(new EcrPublicConfig { networkIp = "127.0.0.1", networkPort = port });
            job(ecr);
            var seen = new List<EcrEventMessage>();
            while (events.TryTake(out var e, 25000))
            {
                seen.Add(e);
                if (e.eventType != "Ack" && e.eventType != "Hold") break;
            }
            ecr.Stop();
            return seen;
        }

        static EcrPublicTransactionMessage Sale(int port, int amount) =>
            (EcrPublicTransactionMessage)Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = amount })).Last().data;

        [Fact]
        public void SaleComesBackApprovedForTheAmountSent()
        {
            var seen = Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 1250 }));
            // The second hold is an extended one.
            Assert.Equal(new[] { "VSTAVI KARTICO", "VNESI PIN" }, seen.Where(e => e.eventType == "Hold").Select(e => ((string)e.data).Trim()));
            var msg = (EcrPublicTransactionMessage)seen.Last().data;
            Assert.Equal(1250, msg.amount);
            Assert.True(msg.isSale);
            Assert.Equal("00", msg.status);
            Assert.Equal("411111******1111", msg.cardNumber);
        }

        [Fact]
        public void RefundIsQueuedWithoutEvents()
        {
            var ecr = new EcrPublicService();
            ecr.StartNoEvents(new EcrPublicConfig { networkIp = "127.0.0.1", networkPort = port });
            ecr.StartTransactionRefund(new EcrPublicTransactionMessage { amount = 800 });
            var clock = Stopwatch.StartNew();
            EcrEventMessage e;
            while ((e = ecr.GetEventMessage())?.eventType != "Transaction" && clock.ElapsedMilliseconds < 10000)
                Thread.Sleep(50);
            ecr.Stop();
            var msg = (EcrPublicTransactionMessage)e.data;
            Assert.True(msg.isRefund);
            Assert.Equal(800, msg.amount);
            Assert.Equal("00", msg.status);
        }

        [Fact]
        public void TerminalDeclinesOverLimitAndRejectsZero()
        {
            Assert.Equal("05", Sale(port, 60000).status);
            var error = Run(port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 0 })).Last();
            Assert.Equal("Error", error.eventType);
            Assert.Equal("NAPACEN ZNESEK", ((string)error.data).Trim());
        }

        [Fact]
        public void CancelIsAnswered()
        {
            var last = Run(port, ecr => ecr.StartTransactionCancelCurrent()).Last();
            Assert.Equal("CancelTransaction", last.eventType);
            Assert.Equal("PREKINJENO", last.data);
        }

        [Fact]
        public void SilentTerminalTimesOut()
        {
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                var last = Run(((IPEndPoint)silent.LocalEndpoint).Port, ecr => ecr.StartTransactionSale(new EcrPublicTransactionMessage { amount = 100 })).Last();
                Assert.Equal("Timeout", last.eventType);
            }
            finally { silent.Stop(); }
        }
    }
}
