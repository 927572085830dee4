/*
 * Keeps a COM-visible client connected to a server panel over a duplex WCF NetTcp channel, shows
 * the connection and partnership status as a tray icon and/or a PictureBox image, and exposes
 * table lock/unlock calls and status queries to its COM caller. ClientStart takes a per-user,
 * per-year-code named mutex so that only the instance holding it makes the tray icon visible. It
 * then creates the NotifyIcon and starts two background threads: one ends the component when a
 * watched parent process disappears, and one pings the server through the lazily built
 * ClientProxy. The server pushes status changes back through UpdateConnectionStatus and
 * UpdatePartnershipStatus, and each of these redraws the icon through mNotify. The status fields
 * are shared by these threads, the callbacks and COM calls without any locking. ClientStop,
 * Dispose and the watcher thread all run the same mStop teardown: mutex, icon, threads, proxy,
 * then factory.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Threading;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows.Forms;

using brivatia.online.sync.common;
using brivatia.online.sync.common.enums;
using brivatia.online.sync.common.logs;

namespace brivatia.online.sync.client.panel
{
    /// <summary>
    /// Connector between client panel (Brivatia Online Synchronization Client Panel) and Renvilio installation.
    /// Part of Brivatia.Online.Sync.ClientPanel product.
    /// </summary>
    [
    Guid("AB88A2C0-65CD-48e3-AF8A-F8C570855218"),
    ClassInterface(ClassInterfaceType.None),
    ProgId("brivatia.online.sync.client.panel.CClientPanel"),
    ComVisible(true)
    ]
    public class CClientPanel : IClientPanelConnectorCallback, _CClientPanel, IDisposable
    {
        /// <summary>
        /// Named mutex that decides which instance displays the tray icon: NotifyIcon.Visible
        /// follows blnPanelDisplay, which is true only while this object owns the mutex.
        /// </summary>
        private Mutex objPanelDisplayMutex = null;
        /// <summary>
        /// Rebuilt by mPanelDisplayMutexOn from the user domain, the user name and YearCode, so the
        /// mutex scope is one user and one year code.
        /// </summary>
        private string strPanelDisplayMutexName = String.Empty;
        /// <summary>
        /// Receives createdNew from the Mutex constructor; this object tries to acquire the mutex
        /// only when it was the one that created it.
        /// </summary>
        private bool blnLocalMutex = false;
        /// <summary>
        /// True while this object owns the display mutex; mPanelDisplayMutexOff resets it.
        /// </summary>
        private bool blnPanelDisplay = false;

        /// <summary>
        /// When false, mParentProcessCheckStart returns without starting the watcher thread; the
        /// value is read only at start.
        /// </summary>
        private bool blnCheckParentProcess = true;
        /// <summary>
        /// Gates NotifyIcon creation and updates; PictureBox updates in mNotify do not depend on
        /// it.
        /// </summary>
        private bool blnShowNotificationIcon = true;
        private bool blnMustWait = false;

        /// <summary>
        /// Segnotifyment text that shows when mouse hower over icon.
        /// </summary>
        private string strNotificationText = String.Empty;
        /// <summary>
        /// Windows Forms NotifyIcon dijalog that shows segnotifyment.
        /// </summary>
        private NotifyIcon objNotifyIcon = null;
        /// <summary>
        /// Set of segnotifyment icons that show current status.
        /// </summary>
        private SortedList<string, Icon> slIcons = new SortedList<string, Icon>();
        /// <summary>
        /// PictureBox with icon
        /// </summary>
        private PictureBox picBoxIcon = null;
        

        /// <summary>
        /// Does client panel watch Renvilio process?
        /// </summary>
        private bool blnParentProcessCheckRunning = false;
        /// <summary>
        /// Renvilio process id obtained when watching.
        /// </summary>
        private int intParentProcessId = 0;
        /// <summary>
        /// How many tries do we have to check for Renvilio process presence.
        /// </summary>
        private int intParentProcessCheckCount = 10;
        /// <summary>
        /// Delay (in milliseconds) between Renvilio process presence checking.
        /// </summary>
        private int intParentProcessCheckInterval = 1000;
        /// <summary>
        /// Name of Renvilio process.
        /// </summary>
        private string strParentProcessName = "Renvilio";
        /// <summary>
        /// Thread that does Renvilio process presence checking.
        /// Client panel host do not have to support Renvilio process watching.
        /// </summary>
        private Thread thrParentProcessCheck = null;

        /// <summary>
        /// Is client proxy pinging to server?
        /// </summary>
        private bool blnClientProxyPingerRunning = false;
        /// <summary>
        /// How many times do we have do ping to server.
        /// </summary>
        private int intClientProxyPingerCount = 10;
        /// <summary>
        /// Number of milliseconds that we wait between pings.
        /// </summary>
        private int intClientProxyPingerInterval = 1000;
        /// <summary>
        /// Thread that pings server for current Connection Status.
        /// </summary>
        private Thread thrClientProxyPinger = null;

        /// <summary>
        /// IClientPanelConnector Ticket.
        /// </summary>
        private Guid gidTicket = Guid.Empty;
        /// <summary>
        /// Current Renvilio year code.
        /// </summary>
        private string strYearCode = String.Empty;

        /// <summary>
        /// Is connector enabled. Set with Windows services.
        /// </summary>
        private bool blnConnectorEnabled = true;
        /// <summary>
        /// Is COM component connected with Brivatia.Online.Sync.ServerPanel by NetTcp protocol.
        /// </summary>
        private bool blnConnected = false;
        /// <summary>
        /// Address (DNS name or IP) of Brivatia Server Panel.
        /// </summary>
        private string strServerName = String.Empty;
        /// <summary>
        /// Port that is used for connecting with Brivatia Server Panel.
        /// </summary>
        private int intServerPort = 43020;
        /// <summary>
        /// Duplex client factory for talking with Brivatia Server Panel.
        /// </summary>
        private DuplexChannelFactory<IClientPanelConnector> objClientFactory = null;
        /// <summary>
        /// Proxy for communicating with Brivatia Server Panel.
        /// Use this object to do things with server panel.
        /// </summary>
        private IClientPanelConnector objClientProxy = null;

        /// <summary>
        /// EventLog for collecting ClientPanel log entries.
        /// </summary>
        private CEventLog objEventLog = new CEventLog();

        /// <summary>
        /// Is connecion in using (locked).
        /// </summary>
        private bool blnIsInLock = false;
        /// <summary>
        /// How many times do we try to obtain lock.
        /// </summary>
        private int intLockRetrys = 50;
        /// <summary>
        /// How long do we wait between locking tries.
        /// </summary>
        private int intLockRetryInterval = 200;

        /// <summary>
        /// Parameter value getret from IClientPanelConnectorCallback.
        /// </summary>
        private EConnectionStatus enmConnectionStatus = EConnectionStatus.NotConfigured;
        /// <summary>
        /// Parameter value getret from IClientPanelConnectorCallback.
        /// </summary>
        private EPartnershipStatus enmPartnershipStatus = EPartnershipStatus.Unknown;

        /// <summary>
        /// The three readiness flags are recomputed by mStatusSetup on every mNotify and are only
        /// read back through IsStatusReady, IsSyncReady and IsVersionOk.
        /// </summary>
        private bool blnIsStatusReady = false;
        private bool blnIsSyncReady = false;
        private bool blnIsVersionOk = false;

        /// <summary>
        /// Applied to both NetTcp bindings when they are built, so a change only affects factories
        /// created afterwards.
        /// </summary>
        private int intMaxMessageSize = 50000000;
        private int intMaxArrayLength = 50000000;

        /// <summary>
        /// Set by mServerFix when the override file exists; once true it never goes back, and
        /// SetServer then ignores its argument.
        /// </summary>
        private bool blnOverrideServer = false;

        /// <summary>
        /// Parameterless public constructor, which COM clients need in order to create the class;
        /// all setup waits until ClientStart.
        /// </summary>
        public CClientPanel()
        {
        }

        /// <summary>
        /// Tries to become the instance that shows the tray icon; the pinger thread calls it on
        /// every pass, so it must return quickly when nothing needs to be done.
        /// </summary>
        private void mPanelDisplayMutexOn()
        {
            // With a PictureBox attached, the mutex is never taken, so blnPanelDisplay stays false
            // and the tray icon stays hidden.
            if (picBoxIcon != null) return;

            // The name is rebuilt on every call, but an existing mutex object is reused, so a
            // changed YearCode only takes effect after mPanelDisplayMutexOff.
            strPanelDisplayMutexName = System.Environment.UserDomainName + "_"
                + System.Environment.UserName + "_" + "melnonoSyncIconMutex_" + YearCode;

            // Already owner: nothing more to do.
            if (blnPanelDisplay) return;

            try
            {
                // The mutex is created once (initiallyOwned false); a later call reuses it.
                if (objPanelDisplayMutex == null)
                    objPanelDisplayMutex = new Mutex(false, strPanelDisplayMutexName, out blnLocalMutex);

                // Only the creator waits, for up to 250 ms. If another instance created the mutex
                // first, blnLocalMutex stays false, and this object does not try again until
                // mPanelDisplayMutexOff resets the fields.
                if (blnLocalMutex) blnPanelDisplay = objPanelDisplayMutex.WaitOne(250);
                // Redraw right away so the newly visible icon shows the current status.
                if (blnPanelDisplay) mNotify();
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Gives up the display mutex; safe to call repeatedly, because a null field returns at
        /// once.
        /// </summary>
        private void mPanelDisplayMutexOff()
        {            
            try
            {
                if (objPanelDisplayMutex == null) return;

                // ReleaseMutex is called only when this object owns the mutex, because releasing
                // an unowned mutex throws.
                if (blnPanelDisplay)
                {
                    objPanelDisplayMutex.ReleaseMutex();
                }
                objPanelDisplayMutex.Close();
                // Resetting both flags lets a later mPanelDisplayMutexOn create and try the mutex
                // again.
                blnPanelDisplay = false;
                blnLocalMutex = false;
            }
            catch (Exception)
            {
            }
            // Cleared even when Close or ReleaseMutex threw, so the next On call always starts
            // with a fresh Mutex.
            objPanelDisplayMutex = null;
        }
        /// <summary>
        /// Must be called before ClientStart for the mutex skip in mPanelDisplayMutexOn to apply;
        /// after that it only changes where mNotify draws.
        /// </summary>
        public void SetPictureBox(PictureBox picBox)
        {
            picBoxIcon = picBox;
        }
        /// <summary>
        /// Read only by mParentProcessCheckStart, so set it before ClientStart.
        /// </summary>
        public void SetCheckParentProcess(bool val)
        {
            blnCheckParentProcess = val;
        }
        /// <summary>
        /// Checked by mNotifyStart and mNotify; turning it off after start stops updates but leaves
        /// an existing icon in place.
        /// </summary>
        public void SetShowNotificationIcon(bool val)
        {
            blnShowNotificationIcon = val;
        }

        /// <summary>
        /// Show notification icon whose image corresponds to current status.
        /// If end user changes client panel settings, connection status can be changed.
        /// In this casi it is necessary to call this method to change image in notification icon.
        /// </summary>
        private void mNotify()
        {
            // Refreshes the readiness flags from the current statuses before choosing the image.
            mStatusSetup();

            // The image key is a base value from the connection status plus an offset from the
            // partnership status. Example: Verified gives 200 and Ready adds 131, so the key is
            // "331". AccessDenied gives 400 and Waiting adds 22, so the key is "422".
            int iconId = 0;
            switch (enmConnectionStatus)
            {
                case EConnectionStatus.NotConfigured:
                    iconId = 111;
                    break;
                case EConnectionStatus.ServerNotResponding:
                    iconId = 311;
                    break;
                case EConnectionStatus.Available:
                    iconId = 200;
                    break;
                case EConnectionStatus.Verified:
                    iconId = 200;
                    break;
                case EConnectionStatus.AccessDenied:
                    iconId = 400;
                    break;
                // A status not listed gives 100, and "100" is not among the keys loaded by
                // mNotifyIconsLoad. The lookup below then throws, and the empty catch leaves the
                // previous image unchanged.
                default:
                    iconId = 100;
                    break;
            }
            // Available and Verified share base 200. Any partnership status not listed adds 11,
            // giving "211".
            if (iconId == 200)
            {
                switch (enmPartnershipStatus)
                {
                    case EPartnershipStatus.Error:
                        iconId += 130;
                        break;
                    case EPartnershipStatus.Ready:
                        iconId += 131;
                        break;
                    case EPartnershipStatus.ReadyWithNewUpdates:
                        iconId += 132;
                        break;
                    case EPartnershipStatus.ReadyWaitingForSync:
                        iconId += 133;
                        break;
                    case EPartnershipStatus.ReadyWithNewTransfers:
                    case EPartnershipStatus.ReadyWithConflicts:
                        iconId += 134;
                        break;
                    default:
                        iconId += 11;
                        break;
                }
            }

            // AccessDenied refines 400 into one of the loaded keys 411, 422, 425, 426, 427, 431,
            // 434 or 435.
            if (iconId == 400)
            {
                switch (enmPartnershipStatus)
                {
                    case EPartnershipStatus.Unknown:
                    case EPartnershipStatus.Nothing:
                        iconId += 11;
                        break;
                    case EPartnershipStatus.Disabled:
                        iconId += 34;
                        break;
                    case EPartnershipStatus.Waiting:
                    case EPartnershipStatus.WaitingManual:
                        iconId += 22;
                        break;
                    case EPartnershipStatus.ReadyWithNewTransfers:
                        iconId += 31;
                        break;
                    case EPartnershipStatus.SyncSenderRequested:
                    case EPartnershipStatus.SyncSenderRunning:
                    case EPartnershipStatus.SyncSenderFinished:
                    case EPartnershipStatus.SyncReceiverRequested:
                    case EPartnershipStatus.SyncReceiverRunning:
                    case EPartnershipStatus.SyncReceiverFinished:
                        // While this client holds a lock taken by ClientLock, the sync states map
                        // to 425; otherwise they map to 435.
                        if (blnIsInLock) iconId += 25;
                        else iconId += 35;
                        break;
                    case EPartnershipStatus.IdentifyRequest:
                    case EPartnershipStatus.IdentifyRequestWithTresholdFault:
                    case EPartnershipStatus.IdentifyRequestWithConflict:
                    case EPartnershipStatus.MaxVersionChecking:
                    case EPartnershipStatus.IdentifyStructureRequest:
                    case EPartnershipStatus.IdentifySenderRequested:
                    case EPartnershipStatus.IdentifyReceiverRequested:
                        iconId += 27;
                        break;
                    case EPartnershipStatus.IndentifyActionRequest:
                    case EPartnershipStatus.IndentifyActionRequestWithTresholdFault:
                    case EPartnershipStatus.IndentifyActionRequestWithConflicts:
                    case EPartnershipStatus.IndentifyActionChecking:
                    case EPartnershipStatus.IndentifyActionSenderRequested:
                    case EPartnershipStatus.IndentifyActionReceiverRequested:
                    case EPartnershipStatus.IndentifyActionSenderRequestReady:
                        iconId += 26;
                        break;
                    case EPartnershipStatus.Error:
                        iconId += 11;
                        break;
                    default:
                        iconId += 11;
                        break;
                }
            }

            try
            {
                // Shown only when this instance owns the display mutex. If mNotify runs before
                // mNotifyStart has created the icon, the null reference is caught here and the
                // PictureBox update in the same block is skipped as well.
                if (blnShowNotificationIcon)
                {
                    objNotifyIcon.Visible = blnPanelDisplay;
                    objNotifyIcon.Icon = slIcons["" + iconId];
                    mNotifyText(iconId);
                }

                if (picBoxIcon != null)
                {
                    // Each redraw builds a new Bitmap from the cached Icon. The old image is
                    // disposed only after the new one is assigned, so the PictureBox never holds a
                    // disposed image.
                    Bitmap bmp = Bitmap.FromHicon(slIcons["" + iconId].Handle);
                    Image oldImage = picBoxIcon.Image;
                    picBoxIcon.Image = bmp;
                    if (oldImage != null) oldImage.Dispose();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Show segnotifyment info text that should explain current status.
        /// </summary>
        /// <param name="iconId">Segnotifyment icon Id. Info text is identified with icon Id.</param>
        private void mNotifyText(int iconId)
        {
            objNotifyIcon.Text = "test001";
        }
        /// <summary>
        /// Start showing segnotifyment icon.
        /// </summary>
        private void mNotifyStart()
        {
            // Icons are loaded on the first start, and again after mNotifyStop has cleared them.
            if (slIcons.Count < 1) mNotifyIconsLoad();

            if (blnShowNotificationIcon)
            {
                // A second start keeps the existing NotifyIcon.
                if (objNotifyIcon != null) return;

                objNotifyIcon = new NotifyIcon();
                objNotifyIcon.Click += new EventHandler(objNotifyIcon_Click);
                // Starts with the same "111" image that NotConfigured maps to in mNotify.
                objNotifyIcon.Icon = slIcons["111"];
                objNotifyIcon.Visible = blnPanelDisplay;
            }
        }
        /// <summary>
        /// Stop showing segnotifyment icon and free allocated resources.
        /// </summary>
        private void mNotifyStop()
        {
            // When no NotifyIcon was created (blnShowNotificationIcon false), the cached icons are
            // not disposed here and stay loaded.
            if (objNotifyIcon == null) return;

            objNotifyIcon.Visible = false;
            objNotifyIcon.Dispose();
            objNotifyIcon = null;

            // Disposes the cached Icon objects; Bitmaps already handed to the PictureBox were
            // built from them by FromHicon and are owned by the PictureBox.
            foreach (Icon ico in slIcons.Values)
            {
                ico.Dispose();
            }
            slIcons.Clear();
        }
        /// <summary>
        /// Load bitmaps from resources in icon objects that forms sorted list slIcons.
        /// </summary>
        private void mNotifyIconsLoad()
        {
            // Keys are the decimal text of the ids computed in mNotify (looked up as "" + iconId),
            // and each resource name embeds the same number.
            slIcons.Clear();

            slIcons.Add("111", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i111.png"));
            slIcons.Add("211", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i211.png"));
            slIcons.Add("311", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i311.png"));
            slIcons.Add("330", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i330.png"));
            slIcons.Add("331", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i331.png"));
            slIcons.Add("332", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i332.png"));
            slIcons.Add("333", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i333.png"));
            slIcons.Add("334", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i334.png"));
            slIcons.Add("411", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i411.png"));
            slIcons.Add("422", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i422.png"));
            slIcons.Add("423", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i423.png"));
            slIcons.Add("425", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i425.png"));
            slIcons.Add("426", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i426.png"));
            slIcons.Add("427", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i427.png"));
            slIcons.Add("431", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i431.png"));
            slIcons.Add("434", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i434.png"));
            slIcons.Add("435", mNotifyIconLoad("brivatia.online.sync.client.panel.png.i435.png"));
        }
        /// <summary>
        /// Create Windows Icon object for notification. Icon object is loaded from project's resources.
        /// </summary>
        /// <param name="name">Name of png resource that contains ico.</param>
        /// <returns>Icon object for name.</returns>
        private Icon mNotifyIconLoad(string name)
        {
            // Reads an embedded PNG from this assembly by its manifest resource name and converts
            // it to an Icon through a GDI icon handle.
            Assembly ass = Assembly.GetExecutingAssembly();
            Stream stream = ass.GetManifestResourceStream(name);
            Bitmap bmp = new Bitmap(stream);

            Icon enoIcon = Icon.FromHandle(bmp.GetHicon());
            return enoIcon;
        }
        /// <summary>
        /// On Notification Icon Click.
        /// </summary>
        private void objNotifyIcon_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Name of Renvilio process.
        /// </summary>
        public string ParentProcessName
        {
            // Passed to Process.GetProcessesByName, so it is the process name without path or
            // extension.
            get { return strParentProcessName; }
            set { strParentProcessName = value; }
        }
        /// <summary>
        /// Start thread for checking Renvilio presence.
        /// </summary>
        private void mParentProcessCheckStart()
        {
            // When watching is turned off, no thread starts, and the component stays up until
            // ClientStop or Dispose.
            if (!blnCheckParentProcess) return;
            
            // The flag is set before the thread starts, so that its loop runs at least once.
            blnParentProcessCheckRunning = true;
            thrParentProcessCheck = new Thread(mParentProcessCheckMethod);
            thrParentProcessCheck.Start();
        }
        /// <summary>
        /// Stop thread for checking Renvilio presence.
        /// </summary>
        private void mParentProcessCheckStop()
        {
            // Clearing the flag ends the watcher's sleep loop. The thread check skips Abort and
            // Join when mStop runs on the watcher thread itself, because joining the current
            // thread would never return.
            blnParentProcessCheckRunning = false;
            if (thrParentProcessCheck != null && thrParentProcessCheck != Thread.CurrentThread)
            {
                try
                {
                    thrParentProcessCheck.Abort();
                    thrParentProcessCheck.Join();
                    thrParentProcessCheck = null;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }
        /// <summary>
        /// Check if exist proper Renvilio process.
        /// </summary>
        private void mParentProcessCheckMethod()
        {
            // Each pass reports the parent as gone unless a matching process is found again. When
            // the loop ends for that reason, mStop tears the whole component down from this
            // thread.
            while (blnParentProcessCheckRunning)
            {
                blnParentProcessCheckRunning = false;

                Process[] proc = Process.GetProcessesByName(strParentProcessName);
                foreach (Process p in proc)
                {
                    // The first process found by name is latched by its id, and later passes
                    // accept only that id. Example: 1234 is latched; if only 5678 runs later, no
                    // match is found and the loop ends. If no process exists on the first pass,
                    // the component stops at once.
                    if (intParentProcessId == 0) intParentProcessId = p.Id;
                    if (intParentProcessId != p.Id) continue;

                    blnParentProcessCheckRunning = true;
                }

                if (blnParentProcessCheckRunning)
                {
                    // Waits 10 × 1000 ms between checks in one-second slices, so a cleared flag is
                    // noticed within about a second.
                    for (int i = 0; i < intParentProcessCheckCount; i++)
                    {
                        if (!blnParentProcessCheckRunning) break;
                        Thread.Sleep(intParentProcessCheckInterval);
                    }
                }
            }

            this.mStop();
        }
        /// <summary>
        /// Start thread for pinging server and retreiving server data.
        /// </summary>
        private void mClientProxyPingerStart()
        {
            // Always started by mStart, whether or not the parent watcher runs.
            blnClientProxyPingerRunning = true;
            thrClientProxyPinger = new Thread(mClientProxyPinger);
            thrClientProxyPinger.Start();
        }
        /// <summary>
        /// Stop thread for pinging server and retreiving server data.
        /// </summary>
        private void mClientProxyPingerStop()
        {
            // Unlike the watcher stop, there is no current-thread check, because the pinger thread
            // never calls mStop itself.
            blnClientProxyPingerRunning = false;
            if (thrClientProxyPinger != null)
            {
                try
                {
                    thrClientProxyPinger.Abort();
                    thrClientProxyPinger.Join();
                    thrClientProxyPinger = null;
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                }
            }
        }
        /// <summary>
        /// Ping server and retreive server data.
        /// </summary>
        private void mClientProxyPinger()
        {
            // Each pass may take the display mutex, pings with the current ticket, and corrects
            // the connection status, then sleeps 10 × 1000 ms in one-second slices.
            while (blnClientProxyPingerRunning)
            {
                try
                {
                    // Retries taking the display mutex; it returns at once when this object
                    // already owns it.
                    mPanelDisplayMutexOn();

                    // ClientProxy can return null, and the resulting NullReferenceException is
                    // handled by the catch below in the same way as a failed ping.
                    ClientProxy.Ping(gidTicket);
                    blnConnected = true;

                    // A successful ping only lifts NotConfigured to Available; finer statuses
                    // pushed by the server through the callbacks are left as they are.
                    if (enmConnectionStatus == EConnectionStatus.NotConfigured)
                    {
                        enmConnectionStatus = EConnectionStatus.Available;
                        mNotify();
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.ToString());
                    // Any failure sets the status back to NotConfigured and redraws the icon,
                    // which maps to image "111".
                    enmConnectionStatus = EConnectionStatus.NotConfigured;
                    mNotify();
                }

                for (int i = 0; i < intClientProxyPingerCount; i++)
                {
                    if (!blnClientProxyPingerRunning) break;
                    Thread.Sleep(intClientProxyPingerInterval);
                }
            }
            blnClientProxyPingerRunning = false;

            // When the loop ends normally, the display mutex is given up from this thread.
            mPanelDisplayMutexOff();
        }

        /// <summary>
        /// Client proxy for talking with Brivatia Server Panel.
        /// In case of failure method will return null.
        /// </summary>
        protected IClientPanelConnector ClientProxy
        {
            // Builds the factory lazily, rebuilds proxy and factory when the channel is no longer
            // Opened, and registers a new proxy when none exists. Callers must handle a null
            // result.
            get
            {
                bool ret;

                if (objClientFactory == null) mClientFactoryStart();

                ret = false;
                // A channel that is faulted or closed is thrown away together with its factory.
                // mClientProxyStop first tries to unregister the old ticket.
                if (objClientProxy != null && ((IClientChannel)objClientProxy).State != CommunicationState.Opened)
                {
                    mClientProxyStop();
                    mClientFactoryStop();
                    mClientFactoryStart();
                }

                if (objClientProxy == null)
                {
                    try
                    {
                        // mClientProxyStart catches failures of Register and RegisterYearCode
                        // itself and returns false. The catch below therefore receives errors from
                        // CreateChannel and Open.
                        ret = mClientProxyStart();
                        if (!ret) { mClientProxyStop(); return null; }
                        blnConnected = true;
                    }
                    catch (Exception e)
                    {
                        // A connection failure resets both statuses and redraws the icon, then
                        // logs an error entry into objEventLog.
                        enmConnectionStatus = EConnectionStatus.NotConfigured;
                        enmPartnershipStatus = EPartnershipStatus.Unknown;

                        mNotify();
                        mLogError("brivatia.online.sync.client.panel.CClientPanelConnector.ClientProxy", 
                            "property get", e.ToString());

                        blnConnected = false;
                        return null;
                    }
                }

                return objClientProxy;
            }
        }


        public bool ConnectorEnabled
        {
            get { return blnConnectorEnabled; }
            set { blnConnectorEnabled = value; }
        }
        public System.Guid Ticket
        {
            get { return gidTicket; }
            set { gidTicket = value; }
        }
        public string YearCode
        {
            get { return strYearCode; }
            set { strYearCode = value; }
        }

        /// <summary>
        /// Read only when the factory is built, so a new value takes effect after the next factory
        /// rebuild. Every assignment, including the one from the override file, goes through
        /// CSUtils.ServerNameTrim.
        /// </summary>
        public string ServerName
        {
            get { return strServerName; }
            set { strServerName = CSUtils.ServerNameTrim(value); }
        }
        public int ServerPort
        {
            get { return intServerPort; }
            set { intServerPort = value; }
        }

        public int ServerMessageSize
        {
            get { return intMaxMessageSize; }
            set { intMaxMessageSize = value; }
        }
        public int ServerArrayLength
        {
            get { return intMaxArrayLength; }
            set { intMaxArrayLength = value; }
        }

        /// <summary>
        /// Establish factory for client connection with Brivatia server panel.
        /// </summary>
        private void mClientFactoryStart()
        {
            // A factory that already exists is kept, so endpoint or quota changes need
            // mClientFactoryStop first.
            if( objClientFactory != null ) return;

            // The endpoint address is composed from ServerName, ServerPort and a fixed service
            // path.
            string strEndPoint = "net.tcp://" + ServerName + ":"
                + ServerPort.ToString() + "/" + "brivatiaOnlineClientPanelConnector";

            // No transport security. MaxBufferSize and MaxReceivedMessageSize are set to the same
            // value because the default buffered transfer mode requires them to be equal.
            NetTcpBinding objBinding = new NetTcpBinding(SecurityMode.None);
            objBinding.MaxBufferSize = intMaxMessageSize;
            objBinding.MaxReceivedMessageSize = intMaxMessageSize;
            objBinding.ReaderQuotas.MaxArrayLength = intMaxArrayLength;

            ServiceEndpoint objEndPoint = new ServiceEndpoint(
                ContractDescription.GetContract(typeof(IClientPanelConnector)),
                objBinding,
                new EndpointAddress(strEndPoint)
                );
            // Makes this object the duplex callback target, so server calls arrive at
            // UpdateConnectionStatus, UpdatePartnershipStatus and the log callbacks.
            InstanceContext objContext = new InstanceContext(this);

            objClientFactory = new DuplexChannelFactory<IClientPanelConnector>(objContext, objEndPoint);
        }
        /// <summary>
        /// Close and kill factory for client connection.
        /// </summary>
        private void mClientFactoryStop()
        {
            // The field is cleared even when Close throws, so the ClientProxy getter rebuilds the
            // factory next time.
            try
            {
                if (objClientFactory == null) return;
                objClientFactory.Close();
                objClientFactory = null;
            }
            catch (Exception)
            {
                objClientFactory = null;
            }
        }
        /// <summary>
        /// Create client proxy,open it and try to register.
        /// </summary>
        /// <returns>True if client panel successfuly registered.</returns>
        private bool mClientProxyStart()
        {
            bool ret = false;

            // Requires objClientFactory to be set, which the ClientProxy getter ensures before
            // calling this.
            objClientProxy = objClientFactory.CreateChannel();
            ((IClientChannel)objClientProxy).Faulted += new EventHandler(objClientProxy_Faulted);
            ((ICommunicationObject)objClientProxy).Open();

            try
            {
                // The ticket returned by Register is kept in gidTicket and used by Ping, Lock,
                // Unlock and unregistering. True is returned only when RegisterYearCode accepts
                // the current year code.
                gidTicket = objClientProxy.Register();
                ret = objClientProxy.RegisterYearCode(gidTicket, strYearCode);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }

            return ret;
        }
        /// <summary>
        /// Close and kill client proxy.
        /// </summary>
        private void mClientProxyStop()
        {
            // Unregisters only when a ticket was obtained. gidTicket keeps its value afterwards
            // and is replaced by the next Register.
            if(objClientProxy == null) return;

            try
            {
                if (gidTicket != Guid.Empty)
                {
                    objClientProxy.UnregisterYearCode(gidTicket, strYearCode);
                    objClientProxy.Unregister(gidTicket);
                }
                ((ICommunicationObject)objClientProxy).Close();
                objClientProxy = null;
            }
            catch (Exception)
            {
                // The field is cleared even on failure, so the next ClientProxy access creates a
                // new channel.
                objClientProxy = null;
            }
        }
        /// <summary>
        /// Raised when the channel faults; dropping the proxy and the factory makes the next
        /// ClientProxy access rebuild both.
        /// </summary>
        void objClientProxy_Faulted(object sender, EventArgs e)
        {
            mClientProxyStop();
            mClientFactoryStop();
        }

        /// <summary>
        /// Add information to log entry list.
        /// </summary>
        /// <param name="source">Source path to class.method:line where exception is thrown.</param>
        /// <param name="message">Title of EventLogEntry</param>
        private void mLogInfo(string source, string message)
        {
            // The three log helpers differ only in Level: 0 for info, 1 for warning and 2 for
            // error. Each entry carries a "local-> " prefix on Source and is appended to
            // objEventLog.
            SEventLogEntry oLog = new SEventLogEntry
            {
                Created = System.DateTime.Now,
                Level = 0,
                Message = message,
                Source = "local-> " + source
            };
            objEventLog.Add(oLog);
        }
        /// <summary>
        /// Add warning to log entry list.
        /// </summary>
        /// <param name="source">Source path to class.method:line where exception is thrown.</param>
        /// <param name="message">Title of EventLogEntry</param>
        private void mLogWarning(string source, string message)
        {
            SEventLogEntry oLog = new SEventLogEntry
            {
                Created = System.DateTime.Now,
                Level = 1,
                Message = message,
                Source = "local-> " + source
            };
            objEventLog.Add(oLog);
        }
        /// <summary>
        /// Add error to log entry list.
        /// </summary>
        /// <param name="source">Source path to class.method:line where exception is thrown.</param>
        /// <param name="message">Title of EventLogEntry</param>
        /// <param name="exception">Message of exception caught.</param>
        private void mLogError(string source, string message, string exception)
        {
            SEventLogEntry oLog = new SEventLogEntry
            {
                Created = System.DateTime.Now,
                Level = 2,
                Message = message,
                Exception=exception,
                Source = "local-> " + source
            };
            objEventLog.Add(oLog);
        }
        /// <summary>
        /// Perform logic for starting comp.
        /// </summary>
        /// <returns>True if comp was successfuly started.</returns>
        private bool mStart()
        {
            // The mutex is taken before the NotifyIcon is created, because mNotifyStart sets
            // Visible from blnPanelDisplay.
            mPanelDisplayMutexOn();

            mNotifyStart();

            mParentProcessCheckStart();
            mClientProxyPingerStart();            

            // Blocks the caller for one second after the threads start, during which the pinger's
            // first pass can run; the result is always true.
            Thread.Sleep(1000);

            return true;
        }
        /// <summary>
        /// Perform logic for stoping comp.
        /// </summary>
        /// <returns>True if comp was successfuly stoped.</returns>
        private bool mStop()
        {
            // The mutex is released first and again at the end. The second call covers a mutex
            // that the pinger re-created through mPanelDisplayMutexOn before it was stopped.
            mPanelDisplayMutexOff();

            mNotifyStop();

            mParentProcessCheckStop();
            mClientProxyPingerStop();
            // The proxy is closed only after the pinger has stopped, so the pinger cannot
            // re-create it through ClientProxy.
            mClientProxyStop();
            mClientFactoryStop();

            mPanelDisplayMutexOff();
            if (picBoxIcon != null) picBoxIcon.Image = null;

            return true;
        }
        public bool ClientStart()
        {
            return mStart();
        }
        public bool ClientStop()
        {
            return mStop();
        }


        /// <summary>
        /// Makes up to 50 attempts 200 ms apart (about 10 s). When no proxy is available, i jumps
        /// ahead by 6 with no sleep, so at most 9 such rounds run back to back. An exception from
        /// Lock ends all retries and returns false.
        /// </summary>
        public bool ClientLock(string table)
        {
            bool ret = false;

            try
            {
                for (int i = 0; i < intLockRetrys; i++)
                {
                    IClientPanelConnector oCallbacks = ClientProxy;
                    if (oCallbacks == null)
                    {
                        i += 5;
                        continue;
                    }

                    ret = oCallbacks.Lock(gidTicket, strYearCode, table);
                    if (ret) 
                    {
                        // The lock flag switches the sync-state image in mNotify from 435 to 425.
                        blnIsInLock = true;
                        mNotify();
                        break;
                    }

                    Thread.Sleep(intLockRetryInterval);     
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
                
            return ret;
        }
        public bool ClientUnlock(string table)
        {
            bool ret = false;
            try
            {
                IClientPanelConnector oCallbacks = ClientProxy;
                if (oCallbacks == null) return false;

                ret = oCallbacks.Unlock( gidTicket, strYearCode, table );
                // The lock flag is cleared whenever Unlock returns, even with false. It stays set
                // when no proxy is available.
                blnIsInLock = false;

                mNotify();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return ret;
        }

        public string GetServer()
        {
            return ServerName;
        }
        /// <summary>
        /// The override file is checked on each call; when it exists, its contents become the
        /// server name and the argument is ignored from then on.
        /// </summary>
        public void SetServer(string server)
        {
            mServerFix();
            if (!blnOverrideServer) ServerName = server; 
        }
        public int GetPort()
        {
            return ServerPort;
        }
        public void SetPort(int port)
        {
            ServerPort = port;
        }
        public string GetYearCode()
        {
            return YearCode;
        }
        public void SetYearCode(string yearCode)
        {
            YearCode = yearCode;
        }

        public string GetParentProcess()
        {
            return ParentProcessName;
        }
        public void SetParentProcess(string processName)
        {
            ParentProcessName = processName;
        }
        public int GetParentCheckInterval()
        {
            return intParentProcessCheckInterval;
        }
        /// <summary>
        /// Takes effect on the watcher's next sleep slice.
        /// </summary>
        public void SetParentCheckInterval(int checkInterval)
        {
            intParentProcessCheckInterval = checkInterval;
        }

        public void Settings()
        {
        }

        /// <summary>
        /// Reads the whole file, resolved against the current working directory, into ServerName
        /// through the trimming setter.
        /// </summary>
        private void mServerFix()
        {
            string file = "AndOnlineSyncCliPanel.server";
            if (!System.IO.File.Exists(file)) return;

            blnOverrideServer = true;

            System.IO.TextReader reader = System.IO.File.OpenText(file);
            string server = reader.ReadToEnd();
            reader.Close();
            reader = null;

            ServerName = server;
        }

        /// <summary>
        /// All three flags start false. Only AccessDenied sets any of them: Waiting or
        /// WaitingManual sets all three, and any other partnership status sets only the version
        /// flag. Every other connection status, Verified included, leaves them all false.
        /// </summary>
        private void mStatusSetup()
        {
            blnIsStatusReady = false;
            blnIsSyncReady = false;
            blnIsVersionOk = false;

            if (enmConnectionStatus == EConnectionStatus.Verified)
            {
                blnIsStatusReady = false;
                blnIsSyncReady = false;
                if (enmPartnershipStatus != EPartnershipStatus.Ready) blnIsVersionOk = false;
            }

            if (enmConnectionStatus == EConnectionStatus.AccessDenied)
            {
                if (enmPartnershipStatus == EPartnershipStatus.Waiting || enmPartnershipStatus == EPartnershipStatus.WaitingManual)
                {
                    blnIsStatusReady = true;
                    blnIsSyncReady = true;
                    blnIsVersionOk = true;
                }
                else
                {
                    blnIsStatusReady = false;
                    blnIsSyncReady = false;
                    blnIsVersionOk = true;
                }
            }
        }
        public bool IsStatusReady()
        {
            return blnIsStatusReady;
        }
        public bool IsSyncReady()
        {
            return blnIsSyncReady;
        }

        public bool IsVersionOk()
        {
            return blnIsVersionOk;
        }

        /// <summary>
        /// Both NotConfigured and Available count as not configured; every other status counts as
        /// configured, ServerNotResponding included.
        /// </summary>
        public bool IsConfigured()
        {
            if (enmConnectionStatus == EConnectionStatus.NotConfigured || enmConnectionStatus == EConnectionStatus.Available) return false;
            return true;
        }

        /// <summary>
        /// Depends on the declaration order of EPartnershipStatus: both ranges are inclusive
        /// comparisons, so reordering the enum changes the result. The result is true exactly when
        /// TransferSource or TransferDestination is true.
        /// </summary>
        public bool TransferRequired()
        {
            if (enmPartnershipStatus >= EPartnershipStatus.IsRecipient
                && enmPartnershipStatus <= EPartnershipStatus.IsInTheLoop) return true;

            if (enmPartnershipStatus >= EPartnershipStatus.WaitingOffline
                && enmPartnershipStatus <= EPartnershipStatus.InTheLoop) return true;

            return false;
        }
        public bool TransferSource()
        {
            if (enmPartnershipStatus >= EPartnershipStatus.IsRecipient
                && enmPartnershipStatus <= EPartnershipStatus.IsInTheLoop) return true;

            return false;
        }
        public bool TransferDestination()
        {
            if (enmPartnershipStatus >= EPartnershipStatus.WaitingOffline
                && enmPartnershipStatus <= EPartnershipStatus.InTheLoop) return true;

            return false;
        }
        public bool TransferDestinationWaitForSource()
        {
            if (enmPartnershipStatus == EPartnershipStatus.ReadyWaitingForSync) return true;
            return false;
        }

        /// <summary>
        /// Called by the server over the duplex channel; the status is stored and the icon redrawn.
        /// </summary>
        public void UpdateConnectionStatus(EConnectionStatus data)
        {
            enmConnectionStatus = data;
            mNotify();
        }
        public void UpdatePartnershipStatus(EPartnershipStatus data)
        {
            enmPartnershipStatus = data;
            mNotify();
        }
        public void UpdateSystemLog(SEventLogEntry data)
        {
        }
        public void UpdateYearLog(SEventLogEntry data)
        {
        }

        /// <summary>
        /// Runs the same teardown as ClientStop.
        /// </summary>
        public void Dispose()
        {
            mStop();
        }

        /// <summary>
        /// Opens a one-shot channel to a fixed info-service endpoint, independent of ServerName and
        /// of the duplex proxy. It returns the string from VersionMax, or "-1" after any failure.
        /// </summary>
        public string MaxVersionOutOfContext(string taxNumber, string year)
        {
            string res = "0";
            ChannelFactory<ISinhroInfo> factory = null;

            try
            {
                string strEndPoint = "net.tcp://sync-info.example:43030/brivatiaOnlineServerInfo";

                NetTcpBinding objBinding = new NetTcpBinding(SecurityMode.None);
                objBinding.MaxBufferSize = intMaxMessageSize;
                objBinding.MaxReceivedMessageSize = intMaxMessageSize;
                objBinding.ReaderQuotas.MaxArrayLength = intMaxArrayLength;

                ServiceEndpoint objEndPoint = new ServiceEndpoint(
                    ContractDescription.GetContract(typeof(ISinhroInfo)),
                    objBinding,
                    new EndpointAddress(strEndPoint)
                    );

                factory = new ChannelFactory<ISinhroInfo>(objEndPoint);

                // The channel is closed before the factory. An exception at any step aborts the
                // factory in the catch.
                ISinhroInfo obj = factory.CreateChannel();
                ((ICommunicationObject)obj).Open();
                res = obj.VersionMax(taxNumber, year);
                ((ICommunicationObject)obj).Close();
                obj = null;

                factory.Close();
                factory = null;
            }
            catch
            {
                if (factory != null) factory.Abort();
                res = "-1";
            }

            return res;
        }
    }
}
