/*
 * Drives the tablelink program through Session against databases served by StandIn, which xUnit
 * creates once through IClassFixture and shares across these tests. Each test resets the year
 * registry and its tables with Years, builds tables in BIROBP1G3 and BIROBP2G3, sends validate or
 * link commands, and compares the code field of each reply. The link test then edits rows directly
 * through SQL and checks that each change appears in the other year's table, in both directions.
 */
using System.Data.SqlClient;
using Xunit;

namespace si.renvilio.tablelink.Tests
{
    public class TableLinkTests : IClassFixture<StandIn>
    {
        readonly StandIn db;
        public TableLinkTests(StandIn db) { this.db = db; }

        [Fact]
        public void LinkMirrorsRowsBetweenYears()
        {
            // Years is called once per table; each call also rebuilds PoslovnaLeta and deletes
            // tablelink.config.
            db.Years("Banke");
            db.Years("AppKraji");
            db.Sql("create table [BIROBP1G3].[dbo].[AppKraji] ([recno] int identity(1,1) not null, [naziv] nvarchar(50) not null, [posta] nvarchar(10) null, " +
                "[znesek] decimal(18,2) default ((0)) not null, constraint [PK_AppKraji] primary key clustered ([recno] asc))");
            db.Sql("insert into [BIROBP1G3].[dbo].[AppKraji] ([naziv], [posta]) values ('Celje', '3000'), ('Ljubljana', '1000'), ('Maribor', '2000')");
            // The three inserts get recno 1, 2 and 3; deleting Celje leaves Ljubljana at 2 and
            // Maribor at 3 in the source year only.
            db.Sql("delete from [BIROBP1G3].[dbo].[AppKraji] where [naziv] = 'Celje'");
            // Unlike AppKraji, Banke is created with the same two rows in both years.
            foreach (string year in new[] { "BIROBP1G3", "BIROBP2G3" })
                db.Sql("create table [" + year + "].[dbo].[Banke] ([id] int not null primary key, [naziv] nvarchar(20) not null); " +
                    "insert into [" + year + "].[dbo].[Banke] ([id], [naziv]) values (1, 'NLB'), (2, 'NKBM')");
            using (var s = new Session())
            {
                // Connect has to succeed before any validate or link; only the prefix of the reply
                // is checked.
                Assert.StartsWith("command:sqlconnection|success:True|result:True|code:2", s.Connect(db.Port));
                // The same validate answers one code before link and another after it, so link
                // changes what validate inspects.
                Assert.Equal("code:300", s.Code("validate", "AppKraji"));
                Assert.Equal("code:2", s.Code("link", "AppKraji"));
                Assert.Equal("code:2", s.Code("validate", "AppKraji"));
                // Banke, present in both years, gets a different pre-link code from AppKraji,
                // which exists only in the source year.
                Assert.Equal("code:210", s.Code("validate", "Banke"));
                Assert.Equal("code:2", s.Code("link", "Banke"));
            }
            // With the session closed, direct edits must still cross over: an update made in the
            // source year shows in the destination, and a delete made in the destination removes
            // the row from the source.
            db.Sql("update [BIROBP1G3].[dbo].[Banke] set [naziv] = 'NLB d.d.' where [id] = 1");
            db.Sql("delete from [BIROBP2G3].[dbo].[Banke] where [id] = 2");
            Assert.Equal("NLB d.d.", db.Scalar("select [naziv] from [BIROBP2G3].[dbo].[Banke] where [id] = 1"));
            Assert.Equal(0, db.Scalar("select count(*) from [BIROBP1G3].[dbo].[Banke] where [id] = 2"));
            // The two remaining AppKraji rows are copied with their recno kept, so Maribor stays
            // at 3 and is not renumbered to 2.
            Assert.Equal(2, db.Scalar("select count(*) from [BIROBP2G3].[dbo].[AppKraji]"));
            Assert.Equal(3, db.Scalar("select [recno] from [BIROBP2G3].[dbo].[AppKraji] where [naziv] = 'Maribor'"));
            // Koper is inserted in the source, edited in the destination, and Maribor is deleted
            // in the source; the destination count stays 2 + 1 - 1 = 2.
            db.Sql("insert into [BIROBP1G3].[dbo].[AppKraji] ([naziv], [posta]) values ('Koper', '6000')");
            db.Sql("update [BIROBP2G3].[dbo].[AppKraji] set [posta] = '6001' where [naziv] = 'Koper'");
            db.Sql("delete from [BIROBP1G3].[dbo].[AppKraji] where [naziv] = 'Maribor'");
            Assert.Equal("6001", db.Scalar("select [posta] from [BIROBP1G3].[dbo].[AppKraji] where [naziv] = 'Koper'"));
            Assert.Equal(2, db.Scalar("select count(*) from [BIROBP2G3].[dbo].[AppKraji]"));
            Assert.Equal(0, db.Scalar("select count(*) from [BIROBP2G3].[dbo].[AppKraji] where [naziv] = 'Maribor'"));
        }

        [Fact]
        public void CommandTimeoutEndsAValidateThatWaits()
        {
            db.Years("AppKraji");
            using (var c = new SqlConnection(db.ConnectionString))
            {
                c.Open();
                // The uncommitted alter table keeps PoslovnaLeta locked until Rollback; with a
                // one-second command timeout, validate is expected to stop and answer code:1
                // instead of hanging.
                SqlTransaction lockYears = c.BeginTransaction();
                new SqlCommand("alter table [Renvilio].[dbo].[PoslovnaLeta] add [x] int null", c, lockYears).ExecuteNonQuery();
                using (var s = new Session())
                {
                    s.Connect(db.Port, 1);
                    Assert.Equal("code:1", s.Code("validate", "AppKraji"));
                }
                // The rollback comes only after the session is closed, so the lock is held for the
                // whole validate.
                lockYears.Rollback();
            }
        }

        [Fact]
        public void ValidateAnswersTheFirstFailure()
        {
            db.Years("AppPoste");
            // Mis gets an int column in the source and an nvarchar(5) column in the destination,
            // so its column types differ between the years.
            db.Sql("if (object_id('BIROBP1G3.dbo.Mis') is not null) drop table [BIROBP1G3].[dbo].[Mis]");
            db.Sql("if (object_id('BIROBP2G3.dbo.Mis') is not null) drop table [BIROBP2G3].[dbo].[Mis]");
            db.Sql("create table [BIROBP1G3].[dbo].[Mis] ([a] int null)");
            db.Sql("create table [BIROBP2G3].[dbo].[Mis] ([a] nvarchar(5) null)");
            db.Sql("create table [BIROBP1G3].[dbo].[AppPoste] ([posta] nvarchar(10) not null)");
            using (var s = new Session())
            {
                // This command is sent before any sqlconnection, so the answer is the one given
                // without a connection.
                Assert.Equal("code:3", s.Code("validate", "AppPoste"));
                s.Connect(db.Port);
                // Each of the following calls breaks one thing in turn: the same database as
                // source and destination, a destination that Years never creates, a table that
                // does not exist, and then Mis with its mismatched column.
                Assert.Equal("code:10", s.Code("validate", "AppPoste", "BIROBP1G3", "BIROBP1G3"));
                Assert.Equal("code:25", s.Code("validate", "AppPoste", "BIROBP1G3", "BIROBP9G3"));
                Assert.Equal("code:100", s.Code("validate", "Nope"));
                Assert.Equal("code:110", s.Code("validate", "Mis"));
                Assert.Equal("code:110", s.Code("link", "Mis"));
                // A refused link on Mis must leave both tables without a tablelink_syncid column;
                // the select throws because the column is absent.
                Assert.Throws<SqlException>(() => db.Sql("select [tablelink_syncid] from [BIROBP1G3].[dbo].[Mis]"));
                Assert.Throws<SqlException>(() => db.Sql("select [tablelink_syncid] from [BIROBP2G3].[dbo].[Mis]"));
                Assert.Equal("code:2", s.Code("link", "AppPoste"));
                // Dropping the update trigger that the successful link left in the source year has
                // to change the next validate's answer.
                db.Sql("use [BIROBP1G3]; drop trigger [dbo].[tablelink_AppPoste_update]");
                Assert.Equal("code:502", s.Code("validate", "AppPoste"));
            }
        }

        [Fact]
        public void LinkCreatesAMaxColumn()
        {
            db.Years("AppSlike");
            // The source table has a varbinary(max) column, and link must still answer code:2 for
            // it.
            db.Sql("create table [BIROBP1G3].[dbo].[AppSlike] ([id] int not null primary key, [slika] varbinary(max) null)");
            using (var s = new Session())
            {
                s.Connect(db.Port);
                Assert.Equal("code:2", s.Code("link", "AppSlike"));
            }
        }

        [Fact]
        public void ServerValueMayHoldAColon()
        {
            db.Years("AppMesta");
            using (var s = new Session())
            {
                // The server value itself contains a colon, after "tcp", so the connect works only
                // if the value is kept whole past its first colon.
                Assert.StartsWith("command:sqlconnection|success:True|result:True|code:2",
                    s.Send("command:sqlconnection|server:tcp:127.0.0.1," + db.Port + "|username:sa|password:sa|integrated:false"));
                // Years dropped AppMesta but nothing creates it, so validate gets the same answer
                // as for the missing table Nope in the earlier test.
                Assert.Equal("code:100", s.Code("validate", "AppMesta"));
            }
        }
    }
}
