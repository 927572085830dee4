/*
 * Exposes a COM-visible sync client panel that a host application drives through setters and
 * through start, stop, lock and status calls, each of which branches on modeBazure to one of two
 * back ends. In the bazure mode every lock and status call goes straight to an IControllService
 * channel. That channel is opened lazily, and the fault handler drops it. In the default mode,
 * ClientStart starts a notification icon, a parent-process watcher thread and a pinger thread. The
 * pinger keeps a duplex IClientPanelConnector channel alive through ClientProxy, and the server
 * pushes connection and partnership changes back through the callback methods into
 * clientPanelState and the icon. Server, port, year code and tax number should be set before
 * ClientStart, because the endpoint, the registration and the cached display mutex name read them
 * when first used.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Drawing;
using System.Text;
using System.Configuration;
using brivatia.online.sync.common;
using brivatia.online.sync.common.logs;
using brivatia.online.sync.common.enums;
using si.renvilio.azure.v2;

namespace brivatia.online.sync.client.panel
{
    #region Comvisible code

    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM callers reach this object only
    /// through _CClientPanel and the other implemented interfaces. COM registration and late-bound
    /// creation go through the fixed Guid and ProgId, so changing either stops existing COM clients
    /// from finding the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("AB88A2C0-65CD-48e3-AF8A-F8C570855218")]
    [ProgId("brivatia.online.sync.client.panel.CClientPanel")]
    [ComVisible(true)]
    public class CClientPanel : IClientPanelConnectorCallback, _CClientPanel, IDisposable
    {
        #region common variables

        /// <summary>
        /// Rolling tooltip lines. The first entry is the title, and mNotifyTextAdvanced appends one
        /// line per lock call and trims the list to five. After five lock, fast-lock or unlock
        /// entries the count would reach six, so the title at index 0 is the first line dropped.
        /// </summary>
        private List<String> lstNotifyText = new List<String>() { "Renvilio" };

        private String strPanelDisplayMutexName = String.Empty;

        /// <summary>
        /// The user's domain and name are folded into panelMutextName, so each signed-in user gets
        /// a separate display mutex.
        /// </summary>
        private String userDomainName { get; set; } = Environment.UserDomainName ?? "";
        private String userName { get; set; } = Environment.UserName ?? "";
        /// <summary>
        /// Sent with every bazure Lock, Unlock and State call. Both values are also part of the
        /// display mutex name, which is cached on first use.
        /// </summary>
        private String companyTaxNumber { get; set; } = "";
        private String companyYearCode { get; set; } = "";

        /// <summary>
        /// Read only when ClientStart runs. When false, mParentProcessCheckStart starts no watcher
        /// thread, and the panel then stops only through ClientStop or Dispose.
        /// </summary>
        private Boolean blnCheckParentProcess = true;
        /// <summary>
        /// Read by mNotifyStart and mNotify. When false, no tray icon is created, but the icons are
        /// still loaded so a picture box can show them.
        /// </summary>
        private Boolean blnShowNotificationIcon = true;

        private String strServerName = String.Empty;
        /// <summary>
        /// Default port for both endpoints. defaultClientStart overwrites it when blnRalsavik is
        /// set.
        /// </summary>
        private Int32 intServerPort = 43020;
        /// <summary>
        /// Applied to every NetTcpBinding built here. MaxBufferSize and MaxReceivedMessageSize get
        /// the same value, which buffered net.tcp transfer requires.
        /// </summary>
        private Int32 intMaxMessageSize = 50000000;
        private Int32 intMaxArrayLength = 50000000;

        #endregion

        #region melnonoNEXT (azure) MODE

        /// <summary>
        /// Checked on every public call rather than once at start, so it should be fixed before
        /// ClientStart. Each later call goes to whichever back end it names at that moment.
        /// </summary>
        private bool modeBazure = false;

        /// <summary>
        /// Both are created on demand by BazureClientProxy and set back to null by bazureClientStop
        /// or the fault handler, which makes the next access rebuild them.
        /// </summary>
        private ChannelFactory<IControllService> bazureClientFactory = null;
        private IControllService bazureClientProxy = null;

        #endregion

        #region default MODE 
        /// <summary>
        /// Issued by Register each time a default channel is opened, and passed to Ping, Lock,
        /// Unlock and Unregister. Guid.Empty makes defaultClientProxyStop skip the unregister
        /// calls.
        /// </summary>
        private Guid gidTicket = Guid.Empty;
        private Boolean blnConnectorEnabled = true;
        private Boolean blnConnected = false;
        /// <summary>
        /// Built with an InstanceContext around this object, so calls the server makes back over
        /// the duplex channel land on the Update methods below.
        /// </summary>
        private DuplexChannelFactory<IClientPanelConnector> objClientFactory = null;
        private IClientPanelConnector objClientProxy = null;
        /// <summary>
        /// Guards creation and teardown of objClientFactory and objClientProxy. The pinger thread,
        /// COM caller threads and the Faulted event can all reach them.
        /// </summary>
        private readonly Object objClientSync = new Object();

        #endregion

        #region For driving the user interface thingo

        /// <summary>
        /// Cache for panelMutextName, filled on the first read and never rebuilt.
        /// </summary>
        private String _panelMutexName = "";
        /// <summary>
        /// panelMutexCreated is true only when this instance created the named mutex, and
        /// panelMutexLocked is true while this instance owns it. mNotify makes the tray icon
        /// visible only while panelMutexLocked is true.
        /// </summary>
        private Mutex panelMutexDisplay = null;
        private Boolean panelMutexCreated = false;
        private Boolean panelMutexLocked = false;
        private Boolean blnMustWait = false;

        #endregion

        #region variables to drive display notification icon

        private String strNotificationText = String.Empty;
        private NotifyIcon objNotifyIcon = null;
        /// <summary>
        /// Keyed by the icon id that mNotify computes, as a string such as "411". mNotifyIconsLoad
        /// fills it, and mNotifyStop disposes and clears it.
        /// </summary>
        private SortedList<String, Icon> slIcons = new SortedList<string, Icon>();
        /// <summary>
        /// When set, mNotify also draws the current icon into this box, and mPanelDisplayMutexOn
        /// never takes the display mutex.
        /// </summary>
        private PictureBox picBoxIcon = null;

        #endregion

        #region Variable for the parent process checking

        /// <summary>
        /// intParentProcessId stays 0 until the first matching process is seen, then holds that id
        /// for the life of this object. With the defaults the watcher rescans every 10 × 1000 ms,
        /// about ten seconds, in one-second slices.
        /// </summary>
        private Boolean blnParentProcessCheckRunning = false;
        private Int32 intParentProcessId = 0;
        private Int32 intParentProcessCheckCount = 10;
        private Int32 intParentProcessCheckInterval = 1000;
        private String strParentProcessName = "Renvilio";
        private Thread thrParentProcessCheck = null;

        #endregion

        #region variables to handle client proxy connection

        /// <summary>
        /// With the defaults the pinger pings every 10 × 1000 ms. The sleep is split into slices,
        /// so a cleared flag ends the wait within one slice.
        /// </summary>
        private Boolean blnClientProxyPingerRunning = false;
        private Int32 intClientProxyPingerCount = 10;
        private Int32 intClientProxyPingerInterval = 1000;
        private Thread thrClientProxyPinger = null;

        /// <summary>
        /// blnIsInLock selects icon 425 or 435 during test syncing. The defaults let
        /// defaultClientLock sleep up to 50 × 200 ms, about ten seconds, between refused attempts.
        /// </summary>
        private Boolean blnIsInLock = false;
        private Int32 intLockRetrys = 50;
        private Int32 intLockRetryInterval = 200;

        /// <summary>
        /// Last statuses received from server callbacks or set by the pinger. mNotify draws from
        /// them, and the default StatusConnection and StatusPartnership return them as integers.
        /// </summary>
        private EConnectionStatus enmConnectionStatus = EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT;
        private EPartnershipStatus enmPartnershipStatus = EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN;
        private Boolean blnIsStatusReady = false;
        private Boolean blnIsSyncReady = false;
        private Boolean blnIsVersionOk = false;

        #endregion

        /// <summary>
        /// Holds the flags the default-mode Is and Transfer methods return. The callbacks feed it,
        /// and start, stop, a failed ping or a failed connect reset it.
        /// </summary>
        CClientPanelState clientPanelState = new CClientPanelState();

        /// <summary>
        /// Set once the server override file has been found. After that, SetServer keeps the file's
        /// content and drops its argument.
        /// </summary>
        private Boolean blnOverrideServer = false;
        private CEventLog objEventLog = new CEventLog();

        /// <summary>
        /// Set by the ServerName setter when the name contains "ralsavik" in any case, and read by
        /// defaultClientStart. It is assigned nowhere else, so once true it stays true for this
        /// object.
        /// </summary>
        private Boolean blnRalsavik = false;

        #region Constructor and Destructor

        public CClientPanel()
        { 
        }

        #endregion

        #region Implementation of the _ClientPanel interface

        public String GetServer()
        {
            return ServerName;
        }

        /// <summary>
        /// The override file is checked again on every call. ServerName is read only when a channel
        /// factory is built, so a new value takes effect only after the current factory is dropped.
        /// </summary>
        public void SetServer(String server)
        {
            // First check if the ServerName should be overridden in the file WelbeFen.server
            mServerFix();
            if (blnOverrideServer) return;

            ServerName = server;
        }

        public Int32 GetPort()
        {
            return ServerPort;
        }

        /// <summary>
        /// Like the server name, the port is read only when a channel factory is built, and
        /// defaultClientStart may overwrite it.
        /// </summary>
        public void SetPort(Int32 port)
        {
            ServerPort = port;
        }

        public String GetYearCode()
        {
            return companyYearCode;
        }

        /// <summary>
        /// Used by RegisterYearCode each time a default channel opens. It is also part of the
        /// display mutex name, which keeps the value it had at its first read.
        /// </summary>
        public void SetYearCode(String yearCode)
        {
            companyYearCode = yearCode;
        }

        public String GetParentProcess()
        {
            return ParentProcessName;
        }

        public void SetParentProcess(String processName)
        {
            ParentProcessName = processName;
        }

        public Int32 GetParentCheckInterval()
        {
            return intParentProcessCheckInterval;
        }

        /// <summary>
        /// Milliseconds per sleep slice of the parent-process watcher. A full rescan happens after
        /// intParentProcessCheckCount slices.
        /// </summary>
        public void SetParentCheckInterval(Int32 checkInterval)
        {
            intParentProcessCheckInterval = checkInterval;
        }
        
        public String GetDavcnaStevilka()
        {
            return companyTaxNumber;
        }
        
        /// <summary>
        /// Passed to every bazure Lock, Unlock and State call, and part of the cached display mutex
        /// name.
        /// </summary>
        public void SetDavcnaStevilka(String taxNumber)
        {
            companyTaxNumber = taxNumber;
        }


        /// <summary>
        /// Any positive mode selects the bazure back end. For example, SetMelnonoNextType(5) makes
        /// this return 1, while 0 or a negative value returns 0.
        /// </summary>
        public Int32 GetMelnonoNextType()
        {
            return (modeBazure) ? 1 : 0;
        }
        public void SetMelnonoNextType(Int32 mode)
        {
            modeBazure = (mode > 0) ? true : false;
        }

        public void Settings()
        {
        }

        /// <summary>
        /// In the default mode this returns true before any connection exists, because connecting
        /// happens later on the pinger thread. In the bazure mode the channel is opened here, so a
        /// failure to open reaches the caller as an exception rather than false.
        /// </summary>
        public Boolean ClientStart()
        {
            if (modeBazure)
                return bazureClientStart();
            else
                return defaultClientStart();
        }

        public Boolean ClientStop()
        {
            if (modeBazure)
                return bazureClientStop();
            else
                return defaultClientStop();
        }

        /// <summary>
        /// ClientLock retries a refused lock, while ClientLockFast makes a single attempt. Both
        /// return false when the lock is not obtained.
        /// </summary>
        public Boolean ClientLock(String table)
        {
            if (modeBazure)
                return bazureClientLock(table);
            else
                return defaultClientLock(table);
        }

        public Boolean ClientLockFast(String table)
        {
            if (modeBazure)
                return bazureClientLockFast(table);
            else
                return defaultClientLockFast(table);
        }

        public Boolean ClientUnlock(String table)
        {
            if (modeBazure)
                return bazureClientUnlock(table);
            else
                return defaultClientUnlock(table);
        }

        /// <summary>
        /// In the bazure mode every status call asks the server for a fresh State value. In the
        /// default mode the answer comes from clientPanelState, as last updated by callbacks.
        /// </summary>
        public Boolean IsStatusReady()
        {
            if (modeBazure)
                return bazureIsStatusReady();
            else
                return defaultIsStatusReady();
        }

        public Boolean IsSyncReady()
        {
            if (modeBazure)
                return bazureIsSyncReady();
            else
                return defaultIsSyncReady();
        }

        public Boolean IsVersionOk()
        {
            if (modeBazure)
                return bazureIsVersionOk();
            else
                return defaultIsVersionOk();
        }

        public Boolean IsConfigured()
        {
            if (modeBazure)
                return bazureIsConfigured();
            else
                return defaultIsConfigured();
        }

        public Boolean TransferRequired()
        {
            if (modeBazure)
                return bazureTransferRequired();
            else
                return defaultTransferRequired();
        }

        public Boolean TransferSource()
        {
            if (modeBazure)
                return bazureTransferSource();
            else
                return defaultTransferSource();
        }

        public Boolean TransferDestination()
        {
            if (modeBazure)
                return bazureTransferDestination();
            else
                return defaultTransferDestination();
        }

        public Boolean TransferDestinationWaitForSource()
        {
            if (modeBazure)
                return bazureTransferDestinationWaitForSource();
            else
                return defaultTransferDestinationWaitForSource();
        }

        /// <summary>
        /// Works the same in both modes and touches no shared channel. It opens its own channel to
        /// the info service, makes one call, and closes the channel and factory again. Any failure
        /// along the way returns "-1".
        /// </summary>
        public String MaxVersionOutOfContext(String taxNumber, String year)
        {
            // Returns proper VersionMax by given data, if top query server is available.

            String versionMax = "0";
            ChannelFactory<ISinhroInfo> topServerFactory = null;
            try
            {
                // The endpoint comes from the application settings key, with a built-in fallback
                // URI when the key is absent.
                String topServerUri = ConfigurationManager.AppSettings["brivatiaOnlineServerInfo"] ?? "net.tcp://sync-server.example:43030/brivatiaOnlineServerInfo";

                // TCP over IP v4 without security
                NetTcpBinding netTcpBinding = new NetTcpBinding(SecurityMode.None);
                netTcpBinding.MaxBufferSize = this.intMaxMessageSize;
                netTcpBinding.MaxReceivedMessageSize = this.intMaxMessageSize;
                netTcpBinding.ReaderQuotas.MaxArrayLength = this.intMaxArrayLength;

                ServiceEndpoint serviceEndpoint = new ServiceEndpoint(
                    ContractDescription.GetContract(typeof(ISinhroInfo)),
                    netTcpBinding,
                    new EndpointAddress(topServerUri));
                topServerFactory = new ChannelFactory<ISinhroInfo>(serviceEndpoint);
                ISinhroInfo topServerProxy = topServerFactory.CreateChannel();
                ((ICommunicationObject)topServerProxy).Open();

                versionMax = topServerProxy.VersionMax(taxNumber, year);

                ((ICommunicationObject)topServerProxy).Close();
                topServerProxy = null;
                topServerFactory.Close();
                topServerFactory = null;
            }
            catch
            {
                // Abort rather than Close, since Close on a faulted factory can throw again. Abort
                // tears down the factory and the channel it created without waiting.
                if (topServerFactory != null) topServerFactory.Abort();
                versionMax = "-1";
            }

            return versionMax;
        }

        /// <summary>
        /// Same one-shot channel pattern as MaxVersionOutOfContext. On any failure it returns the
        /// literal "ERROR", which callers have to compare against to tell a failure from a year
        /// code.
        /// </summary>
        public String PrimaryYearCodeOutOfContext(String taxNumber, String year)
        {
            String primaryYearCode;
            ChannelFactory<ISinhroInfo> topServerFactory = null;
            try
            {
                String topServerUri = ConfigurationManager.AppSettings["brivatiaOnlineServerInfo"] ?? "net.tcp://sync-server.example:43030/brivatiaOnlineServerInfo";

                // TCP over IP v4 without security
                NetTcpBinding netTcpBinding = new NetTcpBinding(SecurityMode.None);
                netTcpBinding.MaxBufferSize = this.intMaxMessageSize;
                netTcpBinding.MaxReceivedMessageSize = this.intMaxMessageSize;
                netTcpBinding.ReaderQuotas.MaxArrayLength = this.intMaxArrayLength;

                ServiceEndpoint serviceEndpoint = new ServiceEndpoint(
                    ContractDescription.GetContract(typeof(ISinhroInfo)),
                    netTcpBinding,
                    new EndpointAddress(topServerUri));
                topServerFactory = new ChannelFactory<ISinhroInfo>(serviceEndpoint);
                ISinhroInfo topServerProxy = topServerFactory.CreateChannel();
                ((ICommunicationObject)topServerProxy).Open();

                primaryYearCode = topServerProxy.GetYearCodeFromPrimary(taxNumber, year);

                ((ICommunicationObject)topServerProxy).Close();
                topServerProxy = null;
                topServerFactory.Close();
                topServerFactory = null;

            }
            catch (Exception ex)
            {
                if (topServerFactory != null) topServerFactory.Abort();
                primaryYearCode = "ERROR";
            }

            return primaryYearCode;
        }

        /// <summary>
        /// In the bazure mode the CONNECTION_STATUS_OK value is returned without contacting the
        /// server.
        /// </summary>
        public Int32 StatusConnection()
        {
            if (modeBazure)
                return bazureStatusConnection();
            else
                return defaultStatusConnection();
        }

        /// <summary>
        /// In the bazure mode the raw integer from State is returned as the server sent it.
        /// </summary>
        public Int32 StatusPartnership()
        {
            if (modeBazure)
                return bazureStatusPartnership();
            else
                return defaultStatusPartnership();
        }

        #endregion

        #region melnonoNEXT (bazure) private methods

        /// <summary>
        /// The factory must exist before the proxy, because bazureClientProxyStart calls
        /// CreateChannel on it. The one-second pause happens after the channel is opened.
        /// </summary>
        private Boolean bazureClientStart()
        {
            bazureClientFactoryStart();
            bazureClientProxyStart();
            Thread.Sleep(1000);

            return true;
        }

        /// <summary>
        /// Closes the channel before the factory that created it.
        /// </summary>
        private Boolean bazureClientStop()
        {
            bazureClientProxyStop();
            bazureClientFactoryStop();

            return true;
        }

        /// <summary>
        /// The table argument is a comma-separated list, and empty items are dropped, so "A,,B"
        /// sends the two names A and B. A null argument throws from Split, which runs before the
        /// try. A refused lock is retried after intLockRetryInterval, up to intLockRetrys attempts.
        /// Any exception ends the loop, is written to the console, and the method returns the last
        /// result.
        /// </summary>
        public Boolean bazureClientLock(String table)
        {
            Boolean result = false;
            String[] tables = table.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                for (int i = 0; i < intLockRetrys; i++)
                {
                    result = BazureClientProxy.Lock(companyTaxNumber, companyYearCode, tables);
                    if (result)
                    {
                        blnIsInLock = true;
                        break;
                    }
                    Thread.Sleep(intLockRetryInterval);
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result; 
        }

        /// <summary>
        /// Same request as bazureClientLock but with one attempt and no sleep.
        /// </summary>
        public Boolean bazureClientLockFast(String table)
        {
            Boolean result = false;
            String[] tables = table.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            try
            {
                result = BazureClientProxy.Lock(companyTaxNumber, companyYearCode, tables);
                if (result)
                {
                    blnIsInLock = true;
                }
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result; 
        }

        /// <summary>
        /// blnIsInLock is cleared once Unlock returns, whatever the result. It stays set only when
        /// the call throws.
        /// </summary>
        public Boolean bazureClientUnlock(String table)
        {
            Boolean result = false;
            String[] tables = table.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                result = BazureClientProxy.Unlock(companyTaxNumber, companyYearCode, tables);
                blnIsInLock = false;
            }
            catch(Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Returns at once when a factory already exists. Otherwise it joins ServerName and
        /// ServerPort into a net.tcp address ending in the Azure/Controll path.
        /// </summary>
        private void bazureClientFactoryStart()
        {
            if (bazureClientFactory != null) return;

            String serverUri = String.Concat("net.tcp://", ServerName, ":", ServerPort.ToString(), "/Azure/Controll");

            // TCP over IP v4 without security
            NetTcpBinding netTcpBinding = new NetTcpBinding(SecurityMode.None);
            netTcpBinding.MaxBufferSize = this.intMaxMessageSize;
            netTcpBinding.MaxReceivedMessageSize = this.intMaxMessageSize;
            netTcpBinding.ReaderQuotas.MaxArrayLength = this.intMaxArrayLength;

            ServiceEndpoint serviceEndpoint = new ServiceEndpoint(
                ContractDescription.GetContract(typeof(IControllService)),
                netTcpBinding,
                new EndpointAddress(serverUri));
            this.bazureClientFactory = new ChannelFactory<IControllService>(serviceEndpoint);
        }

        /// <summary>
        /// The field is cleared even when Close throws, so the next BazureClientProxy access builds
        /// a new factory.
        /// </summary>
        private void bazureClientFactoryStop()
        {
            try
            {
                if (bazureClientFactory == null) return;
                bazureClientFactory.Close();
                bazureClientFactory = null;
            }
            catch (Exception ex)
            {
                bazureClientFactory = null;
            }
        }

        /// <summary>
        /// The Faulted handler is attached before Open, so a fault at any later point runs
        /// bazureClientProxy_Faulted. A failing Open throws to the caller.
        /// </summary>
        private Boolean bazureClientProxyStart()
        {
            bazureClientProxy = bazureClientFactory.CreateChannel();
            ((IClientChannel)bazureClientProxy).Faulted += new EventHandler(bazureClientProxy_Faulted);
            ((ICommunicationObject)bazureClientProxy).Open();

            return true;
        }

        private void bazureClientProxyStop()
        {
            if (bazureClientProxy == null) return;
            try
            {
                ((ICommunicationObject)bazureClientProxy).Close();
                bazureClientProxy = null;
            }
            catch (Exception ex)
            {
                bazureClientProxy = null;
            }
        }

        /// <summary>
        /// Uses the same order as bazureClientStop, channel first and then factory.
        /// </summary>
        private void bazureClientProxy_Faulted(Object sender, EventArgs e)
        {
            bazureClientProxyStop();
            bazureClientFactoryStop();
        }

        /// <summary>
        /// The channel for the state and lock calls; after bazureClientProxy_Faulted has dropped a
        /// faulted channel and its factory, the next call opens new ones.
        /// </summary>
        private IControllService BazureClientProxy
        {
            get
            {
                // The factory is checked first because opening a proxy needs it.
                if (bazureClientFactory == null) bazureClientFactoryStart();
                if (bazureClientProxy == null) bazureClientProxyStart();
                return bazureClientProxy;
            }
        }

        private int bazureStatusConnection()
        {
            return (int)EConnectionStatus.CONNECTION_STATUS_OK;
        }

        private int bazureStatusPartnership()
        {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return state;
        }

        public Boolean bazureIsStatusReady()
        {
            // The State integer is compared directly. Only 10 makes this and bazureIsSyncReady
            // true, only 20 makes bazureIsVersionOk false, and any positive value counts as
            // configured.
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state == 10);
        }

        public Boolean bazureIsSyncReady()
        {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state == 10);
        }

        public Boolean bazureIsVersionOk()
        {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (!(state == 20));
        }

        public Boolean bazureIsConfigured()
        {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state > 0);
        }

        /// <summary>
        /// TransferRequired holds for 100 to 220 inclusive, TransferSource for 200 to 220,
        /// TransferDestination for 100 to 120, and WaitForSource only for 100. For example, state
        /// 110 is required and a destination, but neither a source nor waiting. Each call makes its
        /// own State request, so two calls in a row can see different states.
        /// </summary>
        public Boolean bazureTransferRequired() {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state >= 100 && !(state > 220));
        }

        public Boolean bazureTransferSource() {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state >= 200 && !(state > 220));
        }

        public Boolean bazureTransferDestination() {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state >= 100 && !(state > 120)); 
        }

        public Boolean bazureTransferDestinationWaitForSource() {
            Int32 state = BazureClientProxy.State(companyTaxNumber, companyYearCode);
            return (state == 100);
        }

        #endregion

        #region default (azure web service) private methods

        /// <summary>
        /// Runs on the COM caller's thread. It starts the icon, the parent watcher and the pinger,
        /// then sleeps a second, which gives the pinger time for its first connection attempt
        /// before ClientStart returns.
        /// </summary>
        private Boolean defaultClientStart()
        {
            clientPanelState.Reset();

            if (blnRalsavik == true)
            {
                // The port is replaced at start time, before the pinger builds the factory, so the
                // endpoint uses this port whatever SetPort stored. The tooltip title list is
                // replaced too.
                intServerPort = 43021;
                lstNotifyText.Clear();
                lstNotifyText.Add("Renvilio - RALSAVIK");
            }

            mNotifyStart();
            mParentProcessCheckStart();
            mClientProxyPingerStart();
            Thread.Sleep(1000);
            return true;
        }

        /// <summary>
        /// Also reached from Dispose and from the parent watcher thread when the watched process is
        /// gone. The threads are stopped first: the pinger's finally block releases the display
        /// mutex, and the channel is torn down under objClientSync so no ClientProxy call can
        /// rebuild it meanwhile.
        /// </summary>
        private Boolean defaultClientStop()
        {
            mNotifyStop();
            mParentProcessCheckStop();
            mClientProxyPingerStop();
            lock (objClientSync)
            {
                defaultClientProxyStop();
                defaultClientFactoryStop();
            }
            if(picBoxIcon != null)
                picBoxIcon.Image = null;

            enmConnectionStatus = EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT;
            enmPartnershipStatus = EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN;
            clientPanelState.Reset();
            return true;
        }

        /// <summary>
        /// Records the request in the tooltip, then passes the table string unsplit to the server.
        /// When ClientProxy returns null, the attempt counts as six and the loop retries at once
        /// without sleeping. With 50 retries that gives at most nine connection attempts, at
        /// counters 0, 6 and so on up to 48. A refused lock counts as one attempt and is followed
        /// by a sleep.
        /// </summary>
        public Boolean defaultClientLock(String table)
        {
            mNotifyTextAdvanced("L: " + table);

            Boolean result = false;
            try
            {
                for (Int32 i = 0; i < intLockRetrys;)
                {
                    IClientPanelConnector cpc = ClientProxy;
                    if (cpc == null)
                    {
                        i = i + 6;
                        continue;
                    }

                    result = cpc.Lock(gidTicket, companyYearCode, table);
                    if (result == true)
                    {
                        blnIsInLock = true;
                        mNotify();
                        break;
                    }

                    Thread.Sleep(intLockRetryInterval);

                    i++;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Single attempt. A null ClientProxy or an exception gives false.
        /// </summary>
        public Boolean defaultClientLockFast(String table)
        {
            mNotifyTextAdvanced("LF: " + table);

            Boolean result = false;
            try
            {
                IClientPanelConnector cpc = ClientProxy;
                if (cpc != null)
                {
                    result = cpc.Lock(gidTicket, companyYearCode, table);
                    if (result == true)
                    {
                        blnIsInLock = true;
                        mNotify();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// A missing connection returns false and leaves blnIsInLock as it was. Otherwise the flag
        /// is cleared after Unlock returns, and the icon is redrawn.
        /// </summary>
        public Boolean defaultClientUnlock(String table)
        {
            mNotifyTextAdvanced("U: " + table);

            Boolean result = false;
            try
            {
                IClientPanelConnector cpc = ClientProxy;
                if (cpc == null) return false;

                result = cpc.Unlock(gidTicket, companyYearCode, table);

                blnIsInLock = false;
                mNotify();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// Returns when a factory exists. ClientProxy calls this under objClientSync, so two
        /// threads cannot build factories at once.
        /// </summary>
        private void defaultClientFactoryStart()
        {
            if (objClientFactory != null) return;

            String serverUri = String.Concat("net.tcp://", ServerName, ":", ServerPort.ToString(), "/brivatiaOnlineClientPanelConnector");

            // TCP over IP v4 without security
            NetTcpBinding netTcpBinding = new NetTcpBinding(SecurityMode.None);
            netTcpBinding.MaxBufferSize = this.intMaxMessageSize;
            netTcpBinding.MaxReceivedMessageSize = this.intMaxMessageSize;
            netTcpBinding.ReaderQuotas.MaxArrayLength = this.intMaxArrayLength;

            ServiceEndpoint serviceEndpoint = new ServiceEndpoint(
                ContractDescription.GetContract(typeof(IClientPanelConnector)),
                netTcpBinding,
                new EndpointAddress(serverUri));
            InstanceContext instanceContext = new InstanceContext(this);
            this.objClientFactory = new DuplexChannelFactory<IClientPanelConnector>(instanceContext, serviceEndpoint);
        }

        /// <summary>
        /// Clears the field even when Close throws, so ClientProxy can build a fresh factory.
        /// </summary>
        private void defaultClientFactoryStop()
        {
            try
            {
                if (objClientFactory == null) return;
                objClientFactory.Close();
                objClientFactory = null;
            }
            catch (Exception ex)
            {
                objClientFactory = null;
            }
        }

        /// <summary>
        /// Open runs outside the try, so a connection failure propagates to ClientProxy, which
        /// resets the statuses. A failure in Register or RegisterYearCode is only logged to the
        /// console and returns false, and ClientProxy then closes the channel and returns null.
        /// Every new channel gets a new ticket.
        /// </summary>
        private Boolean defaultClientProxyStart()
        {
            Boolean result = false;
            objClientProxy = objClientFactory.CreateChannel();
            ((IClientChannel)objClientProxy).Faulted += new EventHandler(defaultClientProxy_Faulted);
            ((ICommunicationObject)objClientProxy).Open();
            try
            {
                gidTicket = objClientProxy.Register();
                result = objClientProxy.RegisterYearCode(gidTicket, companyYearCode);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return result;
        }

        /// <summary>
        /// The channel is unregistered only when a ticket exists. If an unregister call throws,
        /// Close is skipped, but the field is still set to null.
        /// </summary>
        private void defaultClientProxyStop()
        {
            if (objClientProxy == null) return;
            try
            {
                if (gidTicket != Guid.Empty)
                {
                    objClientProxy.UnregisterYearCode(gidTicket, companyYearCode);
                    objClientProxy.Unregister(gidTicket);
                }

                // Mono waits the whole close timeout on a duplex channel
                ((ICommunicationObject)objClientProxy).Close(TimeSpan.FromSeconds(2));
                objClientProxy = null;
            }
            catch(Exception ex)
            {
                objClientProxy = null;
            }
        }

        /// <summary>
        /// Takes the same lock as ClientProxy, because the fault can arrive while another thread
        /// uses the channel. C# locks are reentrant, so this does not block if it is raised on a
        /// thread already inside ClientProxy.
        /// </summary>
        private void defaultClientProxy_Faulted(Object sender, EventArgs e)
        {
            lock (objClientSync)
            {
                defaultClientProxyStop();
                defaultClientFactoryStop();
            }
        }

        private int defaultStatusConnection()
        {
            return ((int)enmConnectionStatus);
        }

        private int defaultStatusPartnership()
        {
            return ((int)enmPartnershipStatus);
        }

        /// <summary>
        /// These return whatever clientPanelState holds after the last callback or reset, without
        /// contacting the server.
        /// </summary>
        public Boolean defaultIsStatusReady()
        {
            return clientPanelState.IsStatusReady;
        }

        public Boolean defaultIsSyncReady()
        {
            return clientPanelState.IsSyncReady;
        }

        public Boolean defaultIsVersionOk()
        {
            return clientPanelState.IsVersionOk;
        }

        public Boolean defaultIsConfigured()
        {
            return clientPanelState.IsConfigured;
        }

        public Boolean defaultTransferRequired()
        {
            return clientPanelState.TransferRequired;
        }

        public Boolean defaultTransferSource()
        {
            return clientPanelState.TransferSource;
        }

        public Boolean defaultTransferDestination()
        {
            return clientPanelState.TransferDestination;
        }

        public Boolean defaultTransferDestinationWaitForSource()
        {
            return clientPanelState.TransferDestinationWaitForSource;
        }
        #endregion

        #region Methods dealing with notification icon and display mutex

        /// <summary>
        /// Built once from domain, user, tax number and year code. For example, D, u, 123 and Y1
        /// give "D_u_melnonoSyncIconMutex_123_Y1". With no namespace prefix, the name is local to
        /// the login session, so one panel per user, company and year shows a tray icon.
        /// </summary>
        private String panelMutextName
        {
            get
            {
                if (String.IsNullOrEmpty(_panelMutexName))
                {
                    _panelMutexName = userDomainName + "_" + userName + "_melnonoSyncIconMutex_" + companyTaxNumber + "_" + companyYearCode;
                }

                return _panelMutexName;
            }
        }

        /// <summary>
        /// Called before every ping. It does nothing when a picture box is in use or the mutex is
        /// already owned. Only an instance that created the mutex tries to own it. An instance that
        /// merely opened an existing one closes its handle, so once the owner closes its handle, a
        /// later ping can create the mutex anew. WaitOne waits at most 250 ms, and success redraws
        /// the icon so it becomes visible.
        /// </summary>
        private void mPanelDisplayMutexOn()
        {
            if (picBoxIcon != null) return;

            if (panelMutexLocked == true) return; // mutex is already ON

            try
            {
                if (panelMutexDisplay == null) panelMutexDisplay = new Mutex(false, @panelMutextName, out panelMutexCreated);

                // if the creator of the mutex was some other, let go of it and try again on the next ping
                if (panelMutexCreated == false)
                {
                    mPanelDisplayMutexOff();
                    return;
                }

                panelMutexLocked = panelMutexDisplay.WaitOne(250);
                if (panelMutexLocked == true)
                    mNotify();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Releases the mutex only when this instance owns it, which has to happen on the thread
        /// that acquired it, then closes the handle. The field is cleared even when an exception is
        /// swallowed.
        /// </summary>
        private void mPanelDisplayMutexOff()
        {
            try
            {
                if (panelMutexDisplay == null) return;

                if (panelMutexLocked == true) panelMutexDisplay.ReleaseMutex();
                panelMutexDisplay.Close();

                panelMutexLocked = false;
                panelMutexCreated = false;
            }
            catch (Exception ex)
            {
            }

            panelMutexDisplay = null;
        }

        /// <summary>
        /// Setting a box before start means the display mutex is never taken, so any tray icon
        /// stays hidden, and the status image appears in the box instead.
        /// </summary>
        public void SetPictureBox(PictureBox picBox)
        {
            this.picBoxIcon = picBox;
        }

        public void SetCheckParentProcess(Boolean val)
        {
            this.blnCheckParentProcess = val;
        }

        public void SetShowNotificationIcon(Boolean val)
        {
            this.blnShowNotificationIcon = val;
        }

        /// <summary>
        /// Refreshes the status flags, then maps the connection status to a base id. It adds a
        /// partnership offset only for bases 200 and 400. For example, CONNECTION_STATUS_OK with
        /// SYNCING_TEST_SOURCE gives 400 + 35 = 435, or 400 + 25 = 425 while a lock is held. A
        /// connected status with no recognised partnership case gives 200 + 11 = 211.
        /// </summary>
        private void mNotify()
        {
            mStatusSetup();

            Int32 intIconId = 0;

            // Connection status
            switch (enmConnectionStatus)
            {
                case EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT: intIconId = 111; break;
                case EConnectionStatus.CONNECTION_STATUS_ESTABLISHED:
                case EConnectionStatus.CONNECTION_STATUS_CONNECTED: intIconId = 200; break;
                case EConnectionStatus.CONNECTION_STATUS_PARTNER_NOT_CONNECTED: intIconId = 311; break;
                case EConnectionStatus.CONNECTION_STATUS_OK: intIconId = 400; break;
                default: intIconId = 100; break;
            }

            // Partnerhip status
            if (intIconId == 200) //definitely online, but there is no partner
            {
                switch (enmPartnershipStatus)
                {
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_SERVER_DETECTED: intIconId = intIconId + 130; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_VERSION_DETECTED: intIconId = intIconId + 131; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_SMALLER_VERSION_DETECTED: intIconId = intIconId + 132; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_BIGGER_VERSION_DETECTED: intIconId = intIconId + 133; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_YEARCODE_DETECTED:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_YEARCODE_DETECTED_BLOCKED: intIconId = intIconId + 134; break;
                    default: intIconId = intIconId + 11; break;
                }
            }
            else if (intIconId == 400) //definitely online and partner also
            {
                switch (enmPartnershipStatus)
                {
                    case EPartnershipStatus.PARTNERSHIP_STATUS_LOCAL_WAIT_FOR_SYNC: intIconId = intIconId + 34; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_YEARCODE_DETECTED: intIconId = intIconId + 31; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN: intIconId = intIconId + 11; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_WAIT_FOR_SYNC: intIconId = intIconId + 22; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_CHANGE_PERMISSION2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNC_START_PERMISSION2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_WAIT_FOR_SYNC2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_BLOCKED2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_AWAITING_10_SEC_SILENCE2:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_WAITING_PARTNER_DECLARATION2: intIconId = intIconId + 27; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_CHANGE_PERMISSION1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNC_START_PERMISSION1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_WAIT_FOR_SYNC1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_BLOCKED1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_AWAITING_10_SEC_SILENCE1:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_WAITING_PARTNER_DECLARATION1: intIconId = intIconId + 26; break;
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_SOURCE:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_SOURCE_FILE_RECEIVED:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_SOURCE_FILE_SENT:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_DESTINATION:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_DESTINATION_FILE_RECEIVED:
                    case EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING_TEST_DESTINATION_FILE_SENT:
                        if (blnIsInLock) intIconId = intIconId + 25;
                        else             intIconId = intIconId + 35;
                        break;
                    default:
                        intIconId = intIconId + 11; break;
                }
            }

            // An id with no entry in slIcons, such as the base 100 from the default case, throws
            // inside this try, and the icon stays as it was.
            try
            {
                if (this.blnShowNotificationIcon)
                {
                    // Visibility follows ownership of the display mutex, so among panels sharing a
                    // mutex name only the owner shows a tray icon.
                    objNotifyIcon.Visible = panelMutexLocked;
                    objNotifyIcon.Icon = slIcons[intIconId.ToString()];
                    mNotifyText(intIconId);   
                }

                if (picBoxIcon != null)
                {
                    // A new bitmap is made on every redraw. The previous image is disposed only
                    // after the box has been given the new one.
                    Bitmap bmp = Bitmap.FromHicon(slIcons[intIconId.ToString()].Handle);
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
        /// An empty argument only re-renders the current lines. Each line ends in a newline, so the
        /// joined text is the list in order, oldest first.
        /// </summary>
        private void mNotifyTextAdvanced(String data)
        {
            try
            {
                if (!string.IsNullOrEmpty(data))
                {
                    lstNotifyText.Add(data);
                    while (lstNotifyText.Count > 5) lstNotifyText.RemoveAt(0);
                }

                StringBuilder sb = new StringBuilder();
                foreach (String str in lstNotifyText) sb.Append(str + Environment.NewLine);

                if (objNotifyIcon != null)
                {
                    String notificationText = sb.ToString();
                    // It is possible for the Icon string to be upto 63 characters long
                    if (notificationText.Length > 63) notificationText = notificationText.Substring(notificationText.Length - 63);

                    objNotifyIcon.Text = notificationText;
                }
            }
            catch (Exception ex)
            {
                // On failure the tooltip shows the exception message, cut to its first 63
                // characters.
                if (objNotifyIcon != null) objNotifyIcon.Text = ex.Message.Length > 63 ? ex.Message.Substring(0, 63) : ex.Message;
            }
        }

        /// <summary>
        /// Re-renders the tooltip from lstNotifyText without adding a line.
        /// </summary>
        private void mNotifyText(int iconId)
        {
            mNotifyTextAdvanced(string.Empty);
        }

        /// <summary>
        /// Icons are loaded whenever the cache is empty, also when the tray icon is turned off,
        /// because the picture box uses the same cache. The tray icon starts on id 111 and stays
        /// hidden until the display mutex is owned.
        /// </summary>
        private void mNotifyStart()
        {
            if (slIcons.Count < 1) mNotifyIconsLoad();

            if (this.blnShowNotificationIcon)
            {
                if (objNotifyIcon != null) return;
                objNotifyIcon = new NotifyIcon();
                objNotifyIcon.Click += new EventHandler(objNotifyIcon_Click);
                objNotifyIcon.Icon = slIcons["111"];
                objNotifyIcon.Visible = panelMutexLocked;
                mNotifyText(0);
            }
        }

        /// <summary>
        /// Every cached Icon is disposed and the cache emptied, so the next mNotifyStart reloads
        /// them from resources.
        /// </summary>
        private void mNotifyStop()
        {
            if (objNotifyIcon == null) return;

            objNotifyIcon.Visible = false;
            objNotifyIcon.Dispose();
            objNotifyIcon = null;
            foreach (Icon tmpIcon in slIcons.Values)
            {
                tmpIcon.Dispose();
            }
            slIcons.Clear();
        }

        /// <summary>
        /// Keys have to match the ids mNotify computes, and each resource name has to match an
        /// embedded resource. SortedList.Add throws on a duplicate key, which is why the cache is
        /// cleared first.
        /// </summary>
        private void mNotifyIconsLoad()
        {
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
        /// GetManifestResourceStream returns null for an unknown name, and building a Bitmap from
        /// it then throws. The bitmap can be disposed after GetHicon, because the icon handle is
        /// independent of it.
        /// </summary>
        private Icon mNotifyIconLoad(String name)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            using (Stream iconStream = asm.GetManifestResourceStream(name))
            using (Bitmap bmap = new Bitmap(iconStream))
            {
                Icon icon = Icon.FromHandle(bmap.GetHicon());
                // On Windows an icon made from a handle never destroys it: keep a copy that owns its own.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    Icon owned = (Icon)icon.Clone();
                    DestroyIcon(icon.Handle);
                    icon = owned;
                }
                return icon;
            }
        }

        /// <summary>
        /// Frees the icon handle from GetHicon once a cloned Icon owns its own copy.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);

        private void objNotifyIcon_Click(Object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Matched by Process.GetProcessesByName, which takes the process name without its
        /// extension.
        /// </summary>
        public String ParentProcessName
        {
            get
            {
                return strParentProcessName;
            }
            set
            {
                strParentProcessName = value;
            }
        }

        /// <summary>
        /// The watcher is a foreground thread by default, so it keeps the process alive until it
        /// ends or ClientStop aborts it.
        /// </summary>
        private void mParentProcessCheckStart()
        {
            if (this.blnCheckParentProcess == false) return;

            blnParentProcessCheckRunning = true;
            thrParentProcessCheck = new Thread(mParentProcessCheckMethod);
            thrParentProcessCheck.Start();
        }

        /// <summary>
        /// Skips Abort and Join when called on the watcher itself, which happens when
        /// mParentProcessCheckMethod ends in defaultClientStop. A thread joining itself would never
        /// return.
        /// </summary>
        private void mParentProcessCheckStop()
        {
            blnParentProcessCheckRunning = false;

            if (thrParentProcessCheck != null && thrParentProcessCheck != Thread.CurrentThread)
            {
                try
                {
                    thrParentProcessCheck.Abort();
                    thrParentProcessCheck.Join();
                    thrParentProcessCheck = null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
    
        /// <summary>
        /// Each scan clears the running flag and sets it again only if a process with the pinned id
        /// is found. The first matching process ever seen is pinned. For example, if processes 500
        /// and 700 share the name and 500 comes first in the array, the watcher follows only 500.
        /// If the watched process is not running at start, the first scan ends the loop, and the
        /// panel stops at once.
        /// </summary>
        private void mParentProcessCheckMethod()
        {
            while (blnParentProcessCheckRunning)
            {
                blnParentProcessCheckRunning = false;

                // Returns an empty array when no process has that name, which ends the loop.
                Process[] processes = Process.GetProcessesByName(strParentProcessName);
                foreach (Process tmpProcess in processes)
                {
                    if (intParentProcessId == 0) intParentProcessId = tmpProcess.Id;
                    if (intParentProcessId != tmpProcess.Id)
                    {
                        continue;
                    }
                    blnParentProcessCheckRunning = true;
                }

                if (blnParentProcessCheckRunning == true)
                {
                    for (int i = 0; i < intParentProcessCheckCount; i++)
                    {
                        if (!blnParentProcessCheckRunning)
                        {
                            break;
                        }
                        Thread.Sleep(intParentProcessCheckInterval);
                    }
                }
            }
            // Runs when the loop ends without an abort, chiefly once the watched process is gone.
            // It shuts down the whole default back end from this thread.
            defaultClientStop();
        }

        #endregion

        #region Methods for client proxy connection

        /// <summary>
        /// Like the watcher, a foreground thread that runs until stopped.
        /// </summary>
        private void mClientProxyPingerStart()
        {
            blnClientProxyPingerRunning = true;
            thrClientProxyPinger = new Thread(mClientProxyPinger);
            thrClientProxyPinger.Start();
        }

        /// <summary>
        /// Join waits for the pinger's finally block, so the display mutex has been released on the
        /// pinger's own thread before the channel is torn down.
        /// </summary>
        private void mClientProxyPingerStop()
        {
            blnClientProxyPingerRunning = false;

            if (thrClientProxyPinger != null)
            {
                try
                {
                    thrClientProxyPinger.Abort();
                    thrClientProxyPinger.Join();
                    thrClientProxyPinger = null;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.ToString());
                }
            }
        }
    
        /// <summary>
        /// Each round tries to take the display mutex, then pings through ClientProxy. When
        /// ClientProxy returns null, the Ping call throws, so a failed connection and a failed ping
        /// take the same catch path.
        /// </summary>
        private void mClientProxyPinger()
        {
            try
            {
                while (blnClientProxyPingerRunning)
                {
                    try
                    {
                        mPanelDisplayMutexOn();
                        ClientProxy.Ping(gidTicket);
                        blnConnected = true;
                        // A successful ping only lifts the status from UNABLE_TO_CONNECT to
                        // ESTABLISHED. All further connection states come from server callbacks.
                        if (enmConnectionStatus == EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT) 
                        {
                            enmConnectionStatus = EConnectionStatus.CONNECTION_STATUS_ESTABLISHED;
                            mNotify();
                        }
                    }
                    catch(Exception ex)
                    {
                        Console.WriteLine(ex.ToString());
                        // Any failure resets both statuses and the panel state, so mNotify draws
                        // icon 111 and the default Is methods report the reset state.
                        enmConnectionStatus = EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT;
                        enmPartnershipStatus = EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN;
                        clientPanelState.Reset();
                        mNotify();
                    }
                
                    for (int i = 0; i < intClientProxyPingerCount; i++)
                    {
                        if (!blnClientProxyPingerRunning)
                        {
                            break;
                        }
                        Thread.Sleep(intClientProxyPingerInterval);
                    }
                }
            }
            finally
            {
                // also when ClientStop aborts this thread: only the thread that holds the mutex can release it
                blnClientProxyPingerRunning = false;
                mPanelDisplayMutexOff();
            }
        }

        #endregion

        #region Client callback methods

        /// <summary>
        /// Called by the server over the duplex channel. Each callback stores the value in both
        /// clientPanelState and the field before redrawing, so the status methods and the icon
        /// agree.
        /// </summary>
        public void UpdateConnectionStatus(EConnectionStatus data)
        {
            clientPanelState.UpdateConnectionStatus(data);
            enmConnectionStatus = data;
            mNotify();
        }

        public void UpdatePartnershipStatus(EPartnershipStatus data)
        {
            clientPanelState.UpdatePartnershipStatus(data);
            enmPartnershipStatus = data;
            mNotify();
        }

        public void UpdateSystemLog(SEventLogEntry data)
        {
        }

        public void UpdateYearLog(SEventLogEntry data)
        {
        }

        #endregion

        #region Common properties

        /// <summary>
        /// Callers must expect null: registration failed, or the connection could not be opened.
        /// Under objClientSync, a channel that is no longer Opened is torn down together with its
        /// factory, and a new factory is built. The null check below then opens and registers a
        /// fresh channel within the same call. A connect exception resets the statuses, redraws the
        /// icon and writes an error entry to the event log.
        /// </summary>
        protected IClientPanelConnector ClientProxy
        {
            get
            {
                lock (objClientSync)
                {
                    if (objClientFactory == null) defaultClientFactoryStart();

                    Boolean blnRegistered = false;

                    if (objClientProxy != null)
                    {
                        if (((IClientChannel)objClientProxy).State != CommunicationState.Opened)
                        {
                            defaultClientProxyStop();
                            defaultClientFactoryStop();
                            defaultClientFactoryStart();
                        }
                    }
                    if (objClientProxy == null)
                    {
                        try
                        {
                            blnRegistered = defaultClientProxyStart();
                            if (blnRegistered == false) { defaultClientProxyStop(); return null; }
                            blnConnected = true;
                        }
                        catch (Exception ex)
                        {
                            enmConnectionStatus = EConnectionStatus.CONNECTION_STATUS_UNABLE_TO_CONNECT;
                            enmPartnershipStatus = EPartnershipStatus.PARTNERSHIP_STATUS_UNKNOWN;
                            clientPanelState.Reset();
                            mNotify();
                            mLogError(@"brivatia.online.sync.client.panel.CClientPanelConnector.ClientProxy", @"property get", ex.ToString());
                            blnConnected = false;
                            return null;
                        }
                    }
                    return objClientProxy;
                }
            }
        }

        public Boolean ConnectorEnabled
        {
            get
            {
                return blnConnectorEnabled;
            }
            set
            {
                blnConnectorEnabled = value;
            }
        }

        /// <summary>
        /// A value set here is replaced by the next Register when ClientProxy opens a new channel.
        /// </summary>
        public Guid Ticket
        {
            get
            {
                return gidTicket;
            }
            set
            {
                gidTicket = value;
            }
        }

        /// <summary>
        /// A null value throws from ToLower. The stored name is what CSUtils.ServerNameTrim returns
        /// for the given value.
        /// </summary>
        public String ServerName
        {
            get
            {
                return strServerName;
            }
            set
            {
                if(value.ToLower().Contains("ralsavik"))
                    blnRalsavik = true;

                strServerName = CSUtils.ServerNameTrim(value);
            }
        }

        public Int32 ServerPort
        {
            get
            {
                return intServerPort;
            }
            set
            {
                intServerPort = value;
            }
        }

        /// <summary>
        /// Read only when a binding is built, so a change reaches the next channel factory,
        /// including those of the out-of-context calls.
        /// </summary>
        public int ServerMessageSize
        {
            get
            {
                return this.intMaxMessageSize;
            }
            set
            {
                this.intMaxMessageSize = value;
            }
        }

        public int ServerArrayLength 
        {
            get
            {
                return this.intMaxArrayLength;
            }
            set
            {
                this.intMaxArrayLength = value;
            }
        }

        #endregion

        /// <summary>
        /// Runs at the start of every mNotify. The three flags can only become true under
        /// CONNECTION_STATUS_OK. There the version flag is always true, and the two ready flags are
        /// true only while the partnership is SYNCING or WAIT_FOR_SYNC.
        /// </summary>
        private void mStatusSetup()
        {
            blnIsStatusReady = false;
            blnIsSyncReady = false;
            blnIsVersionOk = false;

            if (enmConnectionStatus == EConnectionStatus.CONNECTION_STATUS_CONNECTED)
            {
                blnIsStatusReady = false;
                blnIsSyncReady = false;

                if (enmPartnershipStatus != EPartnershipStatus.PARTNERSHIP_STATUS_ANOTHER_VERSION_DETECTED) blnIsVersionOk = false;
            }

            if (enmConnectionStatus == EConnectionStatus.CONNECTION_STATUS_OK)
            {
                if (enmPartnershipStatus == EPartnershipStatus.PARTNERSHIP_STATUS_SYNCING ||
                    enmPartnershipStatus == EPartnershipStatus.PARTNERSHIP_STATUS_WAIT_FOR_SYNC)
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

        /// <summary>
        /// The relative file name is resolved against the current working directory. The whole file
        /// content goes through the ServerName setter, so it is trimmed there, and a name
        /// containing "ralsavik" also sets blnRalsavik.
        /// </summary>
        private void mServerFix()
        {
            String strServerFile = "WelbeFen.server";
            if (!File.Exists(strServerFile)) return;

            this.blnOverrideServer = true;

            TextReader tr = File.OpenText(strServerFile);
            String strFileContent = tr.ReadToEnd();
            tr.Close();
            tr = null;

            ServerName = strFileContent;
        }

        /// <summary>
        /// The log helpers each stamp an SEventLogEntry with local time, prefix the source with
        /// "local-&gt; " and add it to objEventLog.
        /// </summary>
        private void mLogInfo(String source, String message)
        {
            SEventLogEntry tmpEntry = new SEventLogEntry();
            tmpEntry.Created = DateTime.Now;
            tmpEntry.Level = ELogLevel.LOG_LEVEL_INFO;
            tmpEntry.Message = message;
            tmpEntry.Source = String.Concat("local-> " , source);
            objEventLog.Add(tmpEntry);
        }

        private void mLogWarning(String source, String message)
        {
            SEventLogEntry tmpEntry = new SEventLogEntry();
            tmpEntry.Created = DateTime.Now;
            tmpEntry.Level = ELogLevel.LOG_LEVEL_WARNING;
            tmpEntry.Message = message;
            tmpEntry.Source = String.Concat("local-> ", source);
            objEventLog.Add(tmpEntry);
        }

        private void mLogError(String source, String message, String exception)
        {
            SEventLogEntry tmpEntry = new SEventLogEntry();
            tmpEntry.Created = DateTime.Now;
            tmpEntry.Level = ELogLevel.LOG_LEVEL_ERROR;
            tmpEntry.Message = message;
            tmpEntry.Exception = exception;
            tmpEntry.Source = String.Concat("local-> ", source);
            objEventLog.Add(tmpEntry);
        }

        /// <summary>
        /// Only the default back end is shut down here, which ends its threads so the process can
        /// exit. In the bazure mode the channel is closed only through ClientStop.
        /// </summary>
        public void Dispose()
        {
            if (modeBazure) return;
            this.defaultClientStop();
        }
    }

    #endregion
}
