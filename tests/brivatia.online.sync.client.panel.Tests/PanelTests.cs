/*
 * Drives CClientPanel and CClientBazure against the sync server process started by
 * SyncServerFixture. The tests check readiness flags, table locks, status changes pushed by the
 * server, stopping, and the out-of-context queries. Most tests share the fixture's server and
 * change what it reports by rewriting its table with SetTable, then poll with WaitFor until the
 * panels see the change. Tests that need the server to die or be absent use a port of their own,
 * so the shared server stays up for the others.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using brivatia.online.sync.common.enums;
using Xunit;

namespace brivatia.online.sync.client.panel.Tests
{
    public class PanelTests : IClassFixture<SyncServerFixture>
    {
        readonly SyncServerFixture fx;
        public PanelTests(SyncServerFixture fx) { this.fx = fx; }

        [Fact]
        public void TwoPanels_RefuseEachOthersLocks_FollowPushedStatus_AndStop()
        {
            // The shared server keeps whatever table the previous test wrote, so the starting
            // state is set here.
            fx.SetTable("READY NOT_READY");
            CClientPanel a = fx.Panel(), b = fx.Panel();
            PictureBox pic = new PictureBox();
            b.SetPictureBox(pic);
            Assert.True(a.ClientStart());
            Assert.True(b.ClientStart());
            SyncServerFixture.WaitFor(() => a.IsSyncReady() && b.IsSyncReady());
            Assert.True(a.IsStatusReady() && a.IsConfigured() && a.IsVersionOk() && !a.TransferRequired());
            Assert.Equal((int)EConnectionStatus.CONNECTION_STATUS_OK, b.StatusConnection());
            Assert.NotNull(pic.Image);

            // While a holds T1 and T2, b can neither lock T2 nor unlock T1; once a releases both,
            // b's lock of T2 succeeds.
            Assert.True(a.ClientLock("T1,T2"));
            Assert.False(b.ClientLockFast("T2"));
            Assert.False(b.ClientUnlock("T1"));
            Assert.True(a.ClientUnlock("T1,T2"));
            Assert.True(b.ClientLockFast("T2"));

            // Only the 2026 row changes while the panels run, and WaitFor gives them time to
            // receive the new status rather than expecting it at once.
            fx.SetTable("READY SYNC_SRV_WAIT_NEXT_YEAR");
            SyncServerFixture.WaitFor(() => a.TransferDestinationWaitForSource() && b.TransferDestinationWaitForSource());
            Assert.True(a.TransferRequired() && !a.TransferSource() && !a.IsSyncReady());
            Assert.Equal((int)EPartnershipStatus.SYNC_SRV_WAIT_NEXT_YEAR, a.StatusPartnership());

            fx.SetTable("CONNECTION_STATUS_PARTNER_NOT_CONNECTED NOT_READY");
            SyncServerFixture.WaitFor(() => !a.IsStatusReady() && !b.IsStatusReady());
            Assert.False(a.TransferRequired() || a.IsVersionOk());

            // The two stops together must finish within 20 seconds. After stopping, b's image is
            // cleared and the status getters fall back to unable-to-connect and unknown.
            Stopwatch sw = Stopwatch.StartNew();
            Assert.True(a.ClientStop());
            Assert.True(b.ClientStop());
            Assert.True(sw.ElapsedMilliseconds < 20000, "stop took " + sw.ElapsedMilliseconds);
            Assert.Null(pic.Image);
            Assert.Equal((int)EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT, a.StatusConnection());
            Assert.Equal((int)EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN, b.StatusPartnership());
        }

        [Fact]
        public void ServerGoesAway_NothingReady()
        {
            CClientPanel p = fx.Panel();
            // This test uses a fresh port and a server process of its own, so killing that process
            // leaves the fixture's shared server running; up to 90 seconds are then allowed for
            // the loss to show.
            p.SetPort(SyncServerFixture.FreePort());
            fx.SetTable("READY NOT_READY");
            Process server = SyncServerFixture.Start(p.GetPort(), fx.Table);
            Assert.True(p.ClientStart());
            SyncServerFixture.WaitFor(() => p.IsSyncReady());
            server.Kill();
            server.WaitForExit();
            SyncServerFixture.WaitFor(() => p.StatusConnection() == (int)EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT, 90000);
            Assert.False(p.IsStatusReady() || p.IsSyncReady() || p.IsConfigured());
            Assert.Equal((int)EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN, p.StatusPartnership());
            Assert.True(p.ClientStop());
        }

        [Fact]
        public void RefusedYearCode_RegistersAgainOnTheNextPing()
        {
            fx.SetTable("READY NOT_READY");
            CClientPanel p = fx.Panel();
            // The year code starts empty and is set to 2026 only after ClientStart, and the panel
            // is expected to become sync ready without a restart.
            p.SetYearCode("");
            Assert.True(p.ClientStart());
            p.SetYearCode("2026");
            SyncServerFixture.WaitFor(() => p.IsSyncReady());
            Assert.True(p.ClientStop());
        }

        [Fact]
        public void OutOfContextQueries_ReadTheServerInfo()
        {
            // This asks for year 2027, whose table row carries 3.6.1 and 2026 in its third and
            // fourth columns, the same as the 2026 row.
            Assert.Equal(new[] { "3.6.1", "2026" }, SyncServerFixture.OutOfContext(fx.Port, "12345678", "2027"));
        }

        [Fact]
        public void BazureMode_LocksAndFlagsFromControlState()
        {
            // There is no SetTable and no WaitFor here. With SetMelnonoNextType(1) the flags are
            // asserted right after ClientStart returns. b uses year 2027, whose row is the same in
            // every table SetTable writes, and the expected 100 is that row's fifth column.
            CClientPanel a = fx.Panel(), b = fx.Panel();
            a.SetMelnonoNextType(1);
            b.SetMelnonoNextType(1);
            b.SetYearCode("2027");
            Assert.True(a.ClientStart() && b.ClientStart());
            Assert.True(a.IsStatusReady() && a.IsSyncReady() && !a.TransferRequired());
            Assert.True(b.TransferDestinationWaitForSource() && b.TransferDestination() && !b.IsSyncReady());
            Assert.Equal(100, b.StatusPartnership());

            // Here a's hold on T1 and T2 refuses a's own second lock of T2 but not b's.
            Assert.True(a.ClientLock("T1,T2"));
            Assert.False(a.ClientLockFast("T2"));
            Assert.True(b.ClientLockFast("T2"));
            Assert.True(a.ClientUnlock("T1,T2"));
            Assert.True(a.ClientLockFast("T2"));
            Assert.True(a.ClientStop() && b.ClientStop());
        }

        [Fact]
        public void Bazure_StateLockUnlock()
        {
            CClientBazure z = new CClientBazure();
            z.SetServer("127.0.0.1");
            z.SetPort(fx.Port);
            Assert.Equal(10, z.BazureState("12345678", "2026"));
            Assert.True(z.BazureLock("12345678", "2026", "T3,T4"));
            // T4 is still held from the first lock, so locking it again fails until T3,T4 are
            // released; the 10 above is the fifth column of the 2026 row.
            Assert.False(z.BazureLock("12345678", "2026", "T4"));
            Assert.True(z.BazureUnlock("12345678", "2026", "T3,T4"));
            Assert.True(z.BazureLock("12345678", "2026", "T4"));
        }

        [Fact]
        public void ServerNotRunning_NothingReady()
        {
            CClientPanel p = fx.Panel();
            // Nothing listens on this port. ClientStart still returns true, but locks and status
            // fail, the out-of-context queries give -1 and ERROR, and BazureState gives 9000.
            p.SetPort(SyncServerFixture.FreePort());
            Assert.True(p.ClientStart());
            Assert.False(p.ClientLockFast("T1"));
            Assert.False(p.IsStatusReady());
            Assert.Equal((int)EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT, p.StatusConnection());
            Assert.True(p.ClientStop());
            Assert.Equal(new[] { "-1", "ERROR" }, SyncServerFixture.OutOfContext(p.GetPort(), "12345678", "2026"));
            CClientBazure z = new CClientBazure();
            z.SetPort(p.GetPort());
            Assert.Equal(9000, z.BazureState("12345678", "2026"));
        }

        [Fact]
        public void ServerFile_OverridesSetServer()
        {
            // The file exists in the working directory before the panel is created. GetServer
            // returns the part before the backslash even after SetServer named another host, and
            // the finally block removes the file so later panels are not affected.
            File.WriteAllText("WelbeFen.server", "127.0.0.1\\SYNC\r\n");
            try
            {
                CClientPanel p = new CClientPanel();
                p.SetServer("sync.example");
                Assert.Equal("127.0.0.1", p.GetServer());
            }
            finally { File.Delete("WelbeFen.server"); }
        }
    }
}
