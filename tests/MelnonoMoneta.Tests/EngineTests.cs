/*
 * Tests MonetaEngine against the payment service that MonetaStandIn runs and the database from the
 * shared SqlServer collection. Each EngineTests instance gets a fresh log folder. Engine
 * constructs an engine with PIN 1234, and PaidSale starts a sale, has the service mark it paid and
 * refreshes it. The tests follow a transaction through start, payment, finishing, clearing and
 * storno, and compare the database lists with those from the service. PinTests checks that
 * ChangePin replaces the PIN that Construct accepts.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using Status = MelnonoMoneta.MonetaTransaction.Status;

namespace MelnonoMoneta.Tests
{
    /// <summary>
    /// Sharing the collection gives PinTests and this class one SqlServerStandIn, and xUnit doesn't
    /// run tests of one collection in parallel.
    /// </summary>
    [Collection("SqlServer")]
    public class EngineTests : IClassFixture<MonetaStandIn>
    {
        readonly MonetaStandIn moneta;
        readonly SqlServerStandIn sql;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test reads only its own log files.
        /// </summary>
        readonly string logs = Path.Combine(Path.GetTempPath(), "moneta-" + Guid.NewGuid().ToString("N"));

        public EngineTests(MonetaStandIn moneta, SqlServerStandIn sql)
        {
            this.moneta = moneta;
            this.sql = sql;
            Directory.CreateDirectory(logs);
        }

        MonetaEngine Engine(string mpo = "MPO1")
        {
            var engine = new MonetaEngine();
            // Construct returns the string OK on success and a message such as Wrong PIN
            // otherwise.
            Assert.Equal("OK", engine.Construct(sql.ConnectionString, sql.Database, mpo, moneta.Endpoint, logs, "1234"));
            return engine;
        }

        string Log() => string.Concat(Directory.GetFiles(logs).Select(file =>
        {
            // FileShare.ReadWrite lets the log be read while the engine may still hold it open for
            // writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd();
        }));

        MonetaTransaction PaidSale(MonetaEngine engine, double amount)
        {
            engine.StartNormalSale(amount, "ERP-" + amount);
            var t = engine.GetCurrentTransaction();
            // issuerName=Bank%201 decodes to "Bank 1", which later shows in the receipt as its
            // issuer.
            moneta.Pay(t.TransactionIdAsString(), "&issuerName=Bank%201&cardType=VISA&vcn=4111");
            Assert.True(engine.RefreshCurrentTransaction());
            return t;
        }

        [Fact]
        public void ConstructLogsEachEntryOnceOnLinesOfItsOwn()
        {
            Engine();
            Engine("MPO8");
            string log = Log();
            // The source entry must end its line, and each Construct is logged once even though
            // two engines write to the same folder.
            Assert.Contains("\tsource=MelnonoMoneta.MonetaEngine" + Environment.NewLine, log);
            Assert.Single(Regex.Matches(log, "Construct MPO=MPO1 "));
            Assert.Single(Regex.Matches(log, "Construct MPO=MPO8 "));
        }

        [Fact]
        public void RefusedTokenIsNotStored()
        {
            var engine = Engine();
            // Amount 0 is refused: no token is returned, nothing becomes current, and nothing is
            // stored under ERP-0.
            Assert.Null(engine.StartNormalSale(0, "ERP-0"));
            Assert.Null(engine.GetCurrentTransaction());
            Assert.DoesNotContain(engine.GetTransactionsDb(DateTime.Now, "MPO1"), t => t.Ref_id == "ERP-0");
        }

        [Fact]
        public void PaidSaleIsStoredWithItsInvoiceNumberAndReceipt()
        {
            var engine = Engine();
            string token = engine.StartNormalSale(12.5, "ERP-1");
            var t = engine.GetCurrentTransaction();
            Assert.Equal(token, t.Token);
            // Right after the start, the database already holds the transaction as Pending.
            Assert.Equal(Status.Pending, engine.GetTransactionDb(t.TransactionIdAsString()).StatusTransaction);
            moneta.Pay(t.TransactionIdAsString(), "&issuerName=Bank%201&cardType=VISA&vcn=4111");
            Assert.True(engine.RefreshCurrentTransaction());
            // The invoice number passed here must be what the database keeps for the transaction.
            Assert.True(engine.FinishCurrentTransaction("2026-0001"));

            var stored = engine.GetTransactionDb(t.TransactionIdAsString());
            Assert.Equal(Status.Paid, stored.StatusTransaction);
            Assert.Equal("2026-0001", stored.MelnonoStevilkaRacuna);
            string receipt = stored.ReceiptData().ToString();
            // 12.5 is shown with two decimals.
            Assert.Contains("Amount: 12.50", receipt);
            Assert.Contains("Issuer: Bank 1", receipt);
            Assert.Contains("Status: Paid", receipt);
            Assert.True(engine.ClearCurrentTransaction());
            Assert.Null(engine.GetCurrentTransaction());
        }

        [Fact]
        public void StornoCancelsAtTheServiceAndInTheDatabase()
        {
            var engine = Engine();
            engine.StartNormalSale(3, "ERP-3");
            string pending = engine.GetCurrentTransaction().TransactionIdAsString();
            // A pending current sale is cancelled.
            Assert.True(engine.StornoCurrentTransaction());
            Assert.Equal(Status.Cancelled, engine.GetTransactionDb(pending).StatusTransaction);

            string paid = PaidSale(engine, 4).TransactionIdAsString();
            // A paid transaction is cancelled by id, after which both the service and the database
            // must report Cancelled.
            Assert.True(engine.StornoTransactionMPC(paid));
            Assert.Equal(Status.Cancelled, engine.getTransactionMPC(paid).StatusTransaction);
            Assert.Equal(Status.Cancelled, engine.GetTransactionDb(paid).StatusTransaction);

            string unknown = Guid.NewGuid().ToString();
            // An id unknown to the service returns false and logs the reason together with the id.
            Assert.False(engine.StornoTransactionMPC(unknown));
            Assert.Contains("Storno " + unknown + ": Unknown transaction", Log());
        }

        [Fact]
        public void TransactionListsOfADayFromDatabaseAndService()
        {
            var engine = Engine();
            Guid id = PaidSale(engine, 7.25).TransactionId;
            // A second engine at MPO8 makes a sale, so the lists can be checked for how they
            // filter by MPO.
            Guid atMpo8 = PaidSale(Engine("MPO8"), 8).TransactionId;
            var db = engine.GetTransactionsDb(DateTime.Now, "MPO1").Single(t => t.TransactionId == id);
            // The database list gives the amount as text, here "7.25".
            Assert.Equal("7.25", db.Amount);
            var mpc = engine.GetTransactionsMPC(DateTime.Now, "MPO1");
            Assert.Equal(Status.Paid, mpc.Single(t => t.TransactionId == id).StatusTransaction);
            // The service list asked for MPO1 still contains the MPO8 sale, with its MPO set,
            // while the database list for MPO2 is empty.
            Assert.Equal("MPO8", mpc.Single(t => t.TransactionId == atMpo8).MPO);
            Assert.Empty(engine.GetTransactionsDb(DateTime.Now, "MPO2"));
            // No sales were made yesterday, so the service list for that day is empty.
            Assert.Empty(engine.GetTransactionsMPC(DateTime.Now.AddDays(-1), "MPO1"));
        }
    }

    [Collection("SqlServer")]
    public class PinTests : IClassFixture<MonetaStandIn>
    {
        readonly MonetaStandIn moneta;
        readonly SqlServerStandIn sql;

        public PinTests(MonetaStandIn moneta, SqlServerStandIn sql)
        {
            this.moneta = moneta;
            this.sql = sql;
        }

        /// <summary>
        /// Logs go to the shared temp folder because PinTests never reads them.
        /// </summary>
        string Construct(MonetaEngine engine, string pin) =>
            engine.Construct(sql.ConnectionString, sql.Database, "MPO1", moneta.Endpoint, Path.GetTempPath(), pin);

        [Fact]
        public void ChangedPinIsTheOnlyOneAccepted()
        {
            var engine = new MonetaEngine();
            Assert.Equal("OK", Construct(engine, "1234"));
            Assert.True(engine.ChangePin("5678"));
            // A new engine with the old PIN is refused, so the change outlives the engine that
            // made it.
            Assert.Equal("Wrong PIN", Construct(new MonetaEngine(), "1234"));
            Assert.Equal("OK", Construct(new MonetaEngine(), "5678"));
        }
    }
}
