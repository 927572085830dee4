/*
 * Exposes a COM-visible panel that keeps a duplex WCF net.tcp connection to a sync server and
 * shows the server's connection and partnership status as a tray icon, a tooltip and an optional
 * picture box image. ClientStart shows the icon and starts a background pinger thread. Each ping
 * goes through ClientProxy, which lazily builds the channel factory, opens a channel, registers
 * for a ticket and the year code, and rebuilds both when the channel is no longer open. The server
 * pushes status back through UpdateConnectionStatus and UpdatePartnershipStatus, and each status
 * change in this class is followed by mNotify, which refreshes the readiness flags and picks an
 * icon. A named mutex per user and year code lets only one instance show the tray icon. Server,
 * port and year code should be set before ClientStart, because the factory reads them only when it
 * is built.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ServiceModel;
using System.ServiceModel.Description;
using brivatia.online.sync.common;
using brivatia.online.sync.common.logs;
using brivatia.online.sync.common.enums;

namespace brivatia.online.sync.client.panel
{
	// Guid of the COM class.
	[GuidAttribute( "AB88A2C0-65CD-48e3-AF8A-F8C570855218" ),
	// No auto-generated class interface; the class is reached only through the _CClientPanel dispatch interface.
	ClassInterface( ClassInterfaceType.None ),
	// Expose the class as visible to COM.
	ComVisible( true ),
	// The attribute specifies an alternative name for the class, used by COM clients to create it.
	ProgId( "brivatia.online.sync.client.panel.CClientPanel" ) ]
	public partial class CClientPanel : _CClientPanel, IClientPanelConnectorCallback, IDisposable
	{
		// panel display port/icon count
		private List<string> lstNotifyText = new List<string>() { "Renvilio" };
		/// <summary>
		/// Named mutex that decides which instance may show the tray icon; it is created once and
		/// then reused by later mPanelDisplayMutexOn calls until mPanelDisplayMutexOff closes it.
		/// </summary>
		private Mutex objPanelDisplayMutex = null;
		private string strPanelDisplayMutexName = string.Empty;
		/// <summary>
		/// Receives the createdNew result of the Mutex constructor, so it is true only when this
		/// instance created the named mutex rather than opening one that already existed.
		/// </summary>
		private bool blnLocalMutex = false;
		/// <summary>
		/// True while this instance holds the display mutex; it also drives NotifyIcon.Visible in
		/// mNotify.
		/// </summary>
		private bool blnPanelDisplay = false;
		private bool blnCheckParentProcess = true;
		private bool blnShowNotificationIcon = true;
		private bool blnMustWait = false;
		private string strNotificationText = string.Empty;
		private NotifyIcon objNotifyIcon = null;
		/// <summary>
		/// Icons keyed by the decimal text of the icon id that mNotify computes; it is filled
		/// lazily by mNotifyStart and emptied by mNotifyStop.
		/// </summary>
		private SortedList<string, Icon> slIcons = new SortedList<string, Icon>();
		/// <summary>
		/// When a picture box is set, mPanelDisplayMutexOn skips the mutex entirely, so an embedded
		/// panel never competes for the tray icon.
		/// </summary>
		private PictureBox picBoxIcon = null;

		// parent process checker
		// parent process checker runnning flag
		private bool blnParentProcessCheckRunning = false;
		// desired parent process id
		private int intParentProcessId = 0;
		// number of tries for parent process to report that is running
		private int intParentProcessCheckCount = 10;
		// interval between checking if parent process is running
		private int intParentProcessCheckInterval = 1000;
		/// <summary>
		/// Process name that mParentProcessCheckMethod watches; the first matching process id it
		/// sees becomes the tracked parent.
		/// </summary>
		private string strParentProcessName = "Renvilio";
		private Thread thrParentProcessCheck = null;

		// ping client proxy
		// pinger running flag
		private bool blnClientProxyPingerRunning = false;
		// pinger count at startup
		private int intClientProxyPingerCount = 10;
		// pinger interval at startup
		private int intClientProxyPingerInterval = 1000;
		private Thread thrClientProxyPinger = null;

		// client connector
		private Guid gidTicket = Guid.Empty;
		private string strYearCode = string.Empty;
		/// <summary>
		/// Only stored and returned by the ConnectorEnabled property.
		/// </summary>
		private bool blnConnectorEnabled = true;
		private bool blnConnected = false;
		private string strServerName = string.Empty;
		private int intServerPort = 43020;
		private int intMaxMessageSize = 50000000;
		private int intMaxArrayLength = 50000000;
		private DuplexChannelFactory<IClientPanelConnector> objClientFactory = null;
		private IClientPanelConnector objClientProxy = null;
		/// <summary>
		/// Guards the proxy and factory fields; the ClientProxy getter, the channel Faulted handler
		/// and mStop all tear down or rebuild under this lock so they cannot interleave.
		/// </summary>
		private readonly object objClientSync = new object();
		/// <summary>
		/// Set by the ServerName setter when the name contains "ralsavik"; mStart then switches the
		/// port to 43021 and replaces the tooltip header.
		/// </summary>
		private bool blnRalsavik = false;
    		private CEventLog objEventLog = new CEventLog();

		/// <summary>
		/// True after a successful lock and false after any unlock attempt; for the
		/// eTransferAsTransfer partnership statuses it selects icon 425 instead of 435.
		/// </summary>
		private bool blnIsInLock = false;
		// counter that is watching when unlock need to be forced
		private int intLockRetrys = 50;
		// retry lock interval
		private int intLockRetryInterval = 200;

		/// <summary>
		/// Starts as eNotregistered, so the first successful ping moves it to eOffline; later
		/// values arrive from the server callback.
		/// </summary>
		private EConnectionStatus enmConnectionStatus = EConnectionStatus.eNotregistered;
		private EPartnershipStatus enmPartnershipStatus = EPartnershipStatus.eUndefined;
		private bool blnIsStatusReady = false;
		private bool blnIsSyncReady = false;
		private bool blnIsVersionOk = false;

		/// <summary>
		/// Set once the override server file has been found; from then on SetServer ignores its
		/// argument.
		/// </summary>
		private bool blnOverrideServer = false;


		// CONSTRUCTORS
		// plain, empty constructor
		public CClientPanel()
		{
		}

		// MUTEX
		private void mPanelDisplayMutexOn()
		{
			// An embedded panel draws into its picture box and does not take part in the tray icon
			// mutex.
			if ( picBoxIcon != null )
			{
				return;
			}
			// The name combines user domain, user name and year code, so one tray icon can exist
			// per user and year code, and a year code changed later leads to a different name.
			strPanelDisplayMutexName = Environment.UserDomainName + "_" + Environment.UserName + "_melnonoSyncIconMutex_" + YearCode;

			// Already holding the mutex: nothing more to do on the repeated calls made by each
			// pinger cycle.
			if ( blnPanelDisplay )
			{
				return;
			}
			try
			{
				if ( objPanelDisplayMutex == null )
				{
					// Only a new mutex with a matching name would report createdNew; a second
					// instance opening the same name gets false and never shows the icon.
					objPanelDisplayMutex = new Mutex( false, strPanelDisplayMutexName, out blnLocalMutex );
				}
				if ( !blnLocalMutex )
				{
					return;
				}
				// Waits at most 250 ms, so the pinger cycle is not held up when the mutex is busy.
				blnPanelDisplay = objPanelDisplayMutex.WaitOne( 250 );
				if ( blnPanelDisplay )
				{
					// me owning the mutex
					// initialize notification
					mNotify();
				}
			}
			catch ( Exception )
			{
			}
		}
		/// <summary>
		/// Releases and closes the display mutex; the pinger thread and mStop both call it, so
		/// every step tolerates a mutex that is already gone.
		/// </summary>
		private void mPanelDisplayMutexOff()
		{
			try 
			{
				if ( objPanelDisplayMutex == null )
				{
					return;
				}
				if ( blnPanelDisplay )
				{
					try
					{
						// ReleaseMutex throws ApplicationException when the calling thread does
						// not own the mutex, which happens when mStop runs on a different thread
						// than the pinger that acquired it.
						objPanelDisplayMutex.ReleaseMutex();
					}
					catch ( ApplicationException )
					{
						// not owned by this thread; abandoned when the owner thread ended
					}
				}
				objPanelDisplayMutex.Close();
				blnPanelDisplay = false;
				blnLocalMutex = false;
			}
			catch (Exception)
			{
				// ignored
			}
			// Cleared even when Close threw, so the next mPanelDisplayMutexOn builds a fresh
			// mutex.
			objPanelDisplayMutex = null;
		}


		// COMPONENT SETTERS
		public void SetPictureBox( PictureBox picBox )
		{
			picBoxIcon = picBox;
		}
		public void SetCheckParentProcess( bool val )
		{
			blnCheckParentProcess = val;
		}
		public void SetShowNotificationIcon( bool val )
		{
			blnShowNotificationIcon = val;
		}


		// NOTIFIER & ICON
		private void mNotify()
		{
			// Refreshes the readiness flags before the icon is picked, so IsStatusReady,
			// IsSyncReady and IsVersionOk reflect the status as of the last notification.
			mStatusSetup();

			int iconId = 0;
			// The hundreds digit comes from the connection status; for 200 and 400 the partnership
			// status then adds an offset. For example eOffline with eChecking gives 200 + 131 =
			// 331, and eOnline with eReady gives 400 + 22 = 422.
			switch (enmConnectionStatus)
			{
				case EConnectionStatus.eNotregistered:	iconId = 111;	break;
				case EConnectionStatus.eOffline:	
				case EConnectionStatus.eServerError:	iconId = 200;	break;
				case EConnectionStatus.eError:		iconId = 311;	break;
				case EConnectionStatus.eOnline:		iconId = 400;	break;
				default:				iconId = 100;	break;
			}
			 
			//100 - started
			//111 - no registration
			//200 - parnership check
			//311 - exception
			//400 - online, partnership

			if (iconId == 200)
			{
				switch (enmPartnershipStatus)
				{
					case EPartnershipStatus.eStarted:	iconId += 130; break;
					case EPartnershipStatus.eChecking:	iconId += 131; break;
					case EPartnershipStatus.eAgree:		iconId += 132; break;
					case EPartnershipStatus.eTransferAsTransferInitialize:	iconId += 133; break;
					case EPartnershipStatus.eException:
					case EPartnershipStatus.eDisagree:	iconId += 134; break;
					default:				iconId += 11; break;
				}
			}

			// An online transfer in the eTransferAsTransfer statuses shows 425 while this panel
			// holds a lock and 435 otherwise; unlisted partnership statuses fall to 411.
			if (iconId == 400)
			{
				switch (enmPartnershipStatus)
				{
					case EPartnershipStatus.eTransferDone:	iconId += 34; break;
					case EPartnershipStatus.eException:	iconId += 31; break;
					case EPartnershipStatus.eUndefined:	iconId += 11; break;
					case EPartnershipStatus.eReady:		iconId += 22; break;
					case EPartnershipStatus.eReadyWait:	iconId += 22; break;
					case EPartnershipStatus.eSyncStart:
					case EPartnershipStatus.eSyncPrepare:
					case EPartnershipStatus.eSyncStartRequest:
					case EPartnershipStatus.eSyncDataTransfer:
					case EPartnershipStatus.eSyncDataProcess:
					case EPartnershipStatus.eSyncDataAccept:
					case EPartnershipStatus.eSyncEnd:
											iconId += 27; break;
					case EPartnershipStatus.eTransferInitialize:
					case EPartnershipStatus.eTransferPackPages:
					case EPartnershipStatus.eTransferPackPagesWait:
					case EPartnershipStatus.eTransferPackPagesNext:
					case EPartnershipStatus.eTransferSendPages:
					case EPartnershipStatus.eTransferSendPagesNext:
					case EPartnershipStatus.eTransferSendPagesWait:
											iconId += 26; break;
					case EPartnershipStatus.eTransferAsTransferDone:
					case EPartnershipStatus.eTransferAsTransferRequest:
					case EPartnershipStatus.eTransferAsTransferRequestWait:
					case EPartnershipStatus.eTransferAsTransferRequestNext:
					case EPartnershipStatus.eTransferAsTransferReply:
					case EPartnershipStatus.eTransferAsTransferReplyWait:
											if (blnIsInLock) iconId +=25; else iconId +=35; break;
					default:			iconId +=11; break;
				}
			}

			// An id with no entry in slIcons, such as 100, makes the indexer throw; the empty
			// catch then leaves the icon and picture unchanged.
			try
			{
				if (blnShowNotificationIcon)
				{
					objNotifyIcon.Visible = blnPanelDisplay;
					objNotifyIcon.Icon = slIcons[iconId.ToString()];
					mNotifyText(iconId);
				}
				if (picBoxIcon != null)
				{
					// FromHicon builds a new bitmap on each call; the previous image is disposed
					// only after the picture box has switched to the new one, so it never shows a
					// disposed image.
					Bitmap bmp = Bitmap.FromHicon(slIcons[iconId.ToString()].Handle);
					Image imgOld = picBoxIcon.Image;
					picBoxIcon.Image = (Image)bmp;
					if (imgOld != null)
						imgOld.Dispose();
				}
			}
			catch
			{ }
		}
		/// <summary>
		/// Keeps the tooltip as a rolling log: a non-empty entry is appended and the oldest are
		/// dropped until at most five remain, while empty input just redraws the current list.
		/// </summary>
		private void mNotifyTextAdvanced(string data)
		{
			try 
			{
				if (!string.IsNullOrEmpty(data)) 
				{
					lstNotifyText.Add(data);
					while (lstNotifyText.Count > 5)
						lstNotifyText.RemoveAt(0);
				}

				StringBuilder sb = new StringBuilder();
				foreach (string s in lstNotifyText)
					sb.Append(s + Environment.NewLine);
				if (objNotifyIcon != null)
				{
					string sTxt = sb.ToString();
					// NotifyIcon.Text accepts at most 63 characters, so the tail is kept and the
					// newest entries stay visible. For example, five 20-character lines plus
					// newlines are about 110 characters, so only the last 63 are shown.
					if (sTxt.Length > 63)
						sTxt = sTxt.Substring(sTxt.Length - 63);
					objNotifyIcon.Text = sTxt;
				}
			} 
			catch (Exception k) 
			{
				if (objNotifyIcon != null) 
					objNotifyIcon.Text = k.Message.Length > 63 ? k.Message.Substring(0, 63) : k.Message;
			}
		}
		/// <summary>
		/// The icon id is not used; the call only redraws the tooltip from the existing list.
		/// </summary>
		private void mNotifyText(int iconId)
		{
			mNotifyTextAdvanced(string.Empty);
		}


		// NOTIFY ICON
		private void mNotifyStart()
		{
			// Icons are loaded only when the cache is empty, which is the case on first start and
			// after mNotifyStop has disposed and cleared them.
			if ( slIcons.Count < 1 )
			{
				mNotifyIconsLoad();
			}

			if ( blnShowNotificationIcon )
			{
				if ( objNotifyIcon != null )
				{
					return;
				}
				objNotifyIcon = new NotifyIcon();
				objNotifyIcon.Click += new System.EventHandler( objNotifyIcon_Click );
				objNotifyIcon.Icon = slIcons[ "111" ];
				// Stays hidden until the display mutex is acquired; mNotify later sets Visible
				// from blnPanelDisplay.
				objNotifyIcon.Visible = blnPanelDisplay;
				mNotifyText( 0 );
			}
		}
		private void mNotifyStop()
		{
			if ( objNotifyIcon == null )
			{
				return;
			}
			objNotifyIcon.Visible = false;
			objNotifyIcon.Dispose();
			objNotifyIcon = null;
			// The icons are disposed together with the tray icon, and the cleared cache makes the
			// next mNotifyStart reload them.
			foreach ( Icon ic in slIcons.Values )
			{
				ic.Dispose();
			}
			slIcons.Clear();
		}
		/// <summary>
		/// Each id that mNotify can compute and that has an icon is mapped to an embedded PNG
		/// resource with the same number.
		/// </summary>
		private void mNotifyIconsLoad()
		{
			slIcons.Clear();
			slIcons.Add( "111", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i111.png" ) );
			slIcons.Add( "211", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i211.png" ) );
			slIcons.Add( "311", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i311.png" ) );
			slIcons.Add( "330", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i330.png" ) );
			slIcons.Add( "331", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i331.png" ) );
			slIcons.Add( "332", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i332.png" ) );
			slIcons.Add( "333", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i333.png" ) );
			slIcons.Add( "334", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i334.png" ) );
			slIcons.Add( "411", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i411.png" ) );
			slIcons.Add( "422", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i422.png" ) );
			slIcons.Add( "423", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i423.png" ) );
			slIcons.Add( "425", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i425.png" ) );
			slIcons.Add( "426", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i426.png" ) );
			slIcons.Add( "427", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i427.png" ) );
			slIcons.Add( "431", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i431.png" ) );
			slIcons.Add( "434", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i434.png" ) );
			slIcons.Add( "435", mNotifyIconLoad( "brivatia.online.sync.client.panel.png.i435.png" ) );
		}
		private Icon mNotifyIconLoad( string name )
		{
			Assembly asembl = Assembly.GetExecutingAssembly();
			using ( Stream asemblStrm = asembl.GetManifestResourceStream( name ) )
			using ( Bitmap bmp = new Bitmap( asemblStrm ) )
			{
				// GetHicon creates an unmanaged icon handle that Icon.FromHandle does not take
				// ownership of, so the icon is cloned and the original handle is released with
				// DestroyIcon.
				IntPtr hIcon = bmp.GetHicon();
				Icon icon;
				using ( Icon tmp = Icon.FromHandle( hIcon ) )
				{
					icon = (Icon)tmp.Clone();
				}
				DestroyIcon( hIcon );
				return icon;
			}
		}
		/// <summary>
		/// Win32 call used by mNotifyIconLoad to free the handle returned by Bitmap.GetHicon.
		/// </summary>
		[DllImport( "user32.dll" )]
		private static extern bool DestroyIcon( IntPtr hIcon );


		// OTHER EVENTS
		private void objNotifyIcon_Click( object sender, EventArgs e )
		{
		}


		// PARENT PROCESS CHECKER
		public string ParentProcessName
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
		/// Does nothing when parent checking was turned off with SetCheckParentProcess(false).
		/// </summary>
		private void mParentProcessCheckStart()
		{
			if ( !blnCheckParentProcess )
			{
				return;
			}
			blnParentProcessCheckRunning = true;
			thrParentProcessCheck = new Thread( new ThreadStart( mParentProcessCheckMethod ) );
			thrParentProcessCheck.Start();
		}
		/// <summary>
		/// Clears the flag first so the loop can leave on its own, then aborts and waits for the
		/// thread to end.
		/// </summary>
		private void mParentProcessCheckStop()
		{
			blnParentProcessCheckRunning = false;
			if ( thrParentProcessCheck != null )
			{
				try
				{
					thrParentProcessCheck.Abort();
					thrParentProcessCheck.Join();
					thrParentProcessCheck = null;
				}
				catch ( Exception e )
				{
					Console.WriteLine( e.ToString() );
				}
			}
		}
		/// <summary>
		/// The running flag is cleared on each pass and set again only if the first process
		/// returned for the name has the tracked id; with no matching process, or a different one
		/// first, the loop ends and mStop is called.
		/// </summary>
		private void mParentProcessCheckMethod()
		{
			while ( blnParentProcessCheckRunning )
			{
				// this method runs in the separate thread, watching parent process existance
				blnParentProcessCheckRunning = false;
				// enumerate processes with requested process name
				Process[] aProc = Process.GetProcessesByName( strParentProcessName );
				foreach ( Process p in aProc )
				{
					if ( intParentProcessId == 0 )
					{
						// initialisation, target id is not set yet
						// set first matching process id as target id
						intParentProcessId = p.Id;
					}
					if ( intParentProcessId != p.Id )
					{
						// id does not match, stop matching
						break;
					}
					blnParentProcessCheckRunning = true;
				}

				// delay loop
				if ( blnParentProcessCheckRunning )
				{
					// With the defaults of 10 steps of 1000 ms, processes are checked about every
					// 10 seconds; the flag is tested between sleeps so a stop request ends the
					// wait within one interval.
					for ( int i = 0; i < intParentProcessCheckCount; i++ )
					{
						if ( !blnParentProcessCheckRunning )
						{
							// parent process is not running anymore
							// stop checker
							break;
						}
						Thread.Sleep( intParentProcessCheckInterval );
					}
				}
			}
			// Stops the whole panel on this checker thread once the parent process is no longer
			// found.
			mStop();
		}


		// CLIENT PROXY PINGER
		private void mClientProxyPingerStart()
		{
			// The flag is set before the thread starts so the loop condition is already true when
			// the thread first checks it.
			blnClientProxyPingerRunning = true;
			thrClientProxyPinger = new Thread( new ThreadStart( mClientProxyPinger ) );
			thrClientProxyPinger.Start();
		}
		private void mClientProxyPingerStop()
		{
			blnClientProxyPingerRunning = false;
			if ( thrClientProxyPinger != null )
			{
				try
				{
					thrClientProxyPinger.Abort();
					thrClientProxyPinger.Join();
					thrClientProxyPinger = null;
				}
				catch ( Exception e )
				{
					Console.WriteLine( e.ToString() );
				}
			}
		}
		/// <summary>
		/// Each cycle retries the display mutex, then pings through ClientProxy; a null proxy makes
		/// the Ping call throw, which lands in the catch and marks the panel not registered.
		/// </summary>
		private void mClientProxyPinger()
		{
		    while ( blnClientProxyPingerRunning )
		    {
			    // this method runs in the separate thread, pinging for client proxy availability
			    try
			    {
			        mPanelDisplayMutexOn();

			        ClientProxy.Ping( gidTicket );
			        blnConnected = true;
			        // Only the not-registered state is changed here; later states come from the
			        // server callbacks and are left alone by a successful ping.
			        if ( enmConnectionStatus == EConnectionStatus.eNotregistered )
			        {
			            enmConnectionStatus = EConnectionStatus.eOffline;
			            mNotify();
			        }
			    }
			    catch (Exception e)
			    {
			        Console.WriteLine( e.ToString() );
			        enmConnectionStatus = EConnectionStatus.eNotregistered;
			           mNotify();
			    }

			    // delay loop
			    for ( int i = 0; i < intClientProxyPingerCount; i++ )
			    {
			        if ( !blnClientProxyPingerRunning )
			        {
			            // stop pinging, end of this thread (as host proxy)
			            break;
			        }
			        Thread.Sleep( intClientProxyPingerInterval );
			    }
			}
			blnClientProxyPingerRunning = false;

			// Releases the display mutex when the loop ends normally.
			mPanelDisplayMutexOff();
		}


		// CLIENT PROXY
		protected IClientPanelConnector ClientProxy
		{
			// Builds the factory on first use, discards a proxy whose channel is no longer Opened
			// together with its factory, and then opens a new proxy if none is left. It returns
			// null when registration returns false or when opening throws.
			get
			{
				lock ( objClientSync )
				{
					if ( objClientFactory == null )
					{
						mClientFactoryStart();
					}

					bool blnReturn = false;

					if ( objClientProxy != null )
					{
						if ( ((IClientChannel)objClientProxy).State != CommunicationState.Opened )
						{
							// The proxy and factory are replaced together, so a new channel always
							// comes from a new factory.
							mClientProxyStop();
							mClientFactoryStop();
							mClientFactoryStart();
						}
					}

					if ( objClientProxy == null )
					{
						try
						{
							// start new client proxy
							blnReturn = mClientProxyStart();
							if ( !blnReturn )
							{
								return null;
							}
							blnConnected = true;
						}
						catch ( Exception x )
						{
							// A failed open resets both statuses, so the icon goes back to 111 and
							// the readiness flags clear.
							enmConnectionStatus = EConnectionStatus.eNotregistered;
							enmPartnershipStatus = EPartnershipStatus.eUndefined;
							mNotify();
							mLogError( "brivatia.online.sync.client.panel.CClientPanelConnector.ClientProxy",
							                    "property get", x.ToString() );
							blnConnected = false;
							return null;
						}
					}
					return objClientProxy;
				}
			}
		}
		public bool ConnectorEnabled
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
		public string YearCode
		{
			get
			{
				return strYearCode;
			}
			set
			{
				strYearCode = value;
			}
		}
		public string ServerName
		{
			get
			{
				return strServerName;
			}
			set
			{
				// The value must not be null because ToLower is called on it; the check is made on
				// the raw value before trimming.
				if (value.ToLower().Contains("ralsavik"))
					blnRalsavik = true;
				strServerName = CSUtils.ServerNameTrim(value);
			}
		}
		public int ServerPort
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
		public int ServerMessageSize
		{
			get
			{
				return intMaxMessageSize;
			}
			set
			{
				intMaxMessageSize = value;
			}
		}
		public int ServerArrayLength
		{
			get
			{
				return intMaxArrayLength;
			}
			set
			{
				intMaxArrayLength = value;
			}
		}
		/// <summary>
		/// Reads the server name, port, message size and array length only here, so later changes
		/// to them apply only after the factory is rebuilt.
		/// </summary>
		private void mClientFactoryStart()
		{
			if ( objClientFactory != null )
			{
				return;
			}
			string sAddress = "net.tcp://" + ServerName + ":" + ServerPort.ToString() + "/brivatiaOnlineClientPanelConnector";

			// configure buffers and array size
			NetTcpBinding ntcpBinding = new NetTcpBinding( SecurityMode.None );
			// Both limits use the same value (50,000,000 bytes by default); WCF requires
			// MaxBufferSize to equal MaxReceivedMessageSize in buffered transfer mode.
			ntcpBinding.MaxBufferSize = intMaxMessageSize;
			ntcpBinding.MaxReceivedMessageSize = intMaxMessageSize;
			ntcpBinding.ReaderQuotas.MaxArrayLength = intMaxArrayLength;

			// endpoint defining the connection channel
			ServiceEndpoint serEnd = new ServiceEndpoint(ContractDescription.GetContract(typeof(IClientPanelConnector)), ntcpBinding,
				new EndpointAddress(sAddress));

			// factory for generating the connection channel
			InstanceContext context = new InstanceContext( this );
			// The InstanceContext wraps this object, so server callbacks arrive at
			// UpdateConnectionStatus and UpdatePartnershipStatus on this instance.
			objClientFactory = new DuplexChannelFactory<IClientPanelConnector> (context, serEnd );
		}
		/// <summary>
		/// Always leaves the factory null, even when Close throws, so the next ClientProxy access
		/// can build a new one.
		/// </summary>
		private void mClientFactoryStop()
		{
			try
			{
				if ( objClientFactory == null )
				{
					return;
				}

				objClientFactory.Close();

				// enable new initialisation
				objClientFactory = null;
			}
			catch ( Exception )
			{
				objClientFactory = null;
			}
		}
		/// <summary>
		/// Opens a channel and registers it; exceptions from CreateChannel or Open reach the
		/// caller, while a failed or false registration aborts the channel and leaves the proxy
		/// null.
		/// </summary>
		private bool mClientProxyStart()
		{
			bool blnReturn = false;

			// opens new channel with selected channel factory settings
			objClientProxy = objClientFactory.CreateChannel();
			((IClientChannel)objClientProxy).Faulted += new System.EventHandler( objClientProxy_Faulted );
			((IClientChannel)objClientProxy).Open();

			// probe connection
			try
			{
				// Register issues a new ticket that replaces any earlier one; that ticket is used
				// by every later ping, lock and unregister call.
				gidTicket = objClientProxy.Register();
				blnReturn = objClientProxy.RegisterYearCode( gidTicket, strYearCode );
			}
			catch ( Exception e )
			{
				Console.WriteLine( e.ToString() );
			}
			if ( !blnReturn )
			{
				((IClientChannel)objClientProxy).Abort();
				objClientProxy = null;
			}

			return blnReturn;
		}
		/// <summary>
		/// Unregisters only when a ticket exists, and drops the proxy reference whether or not
		/// closing succeeds.
		/// </summary>
		private void mClientProxyStop()
		{
			if ( objClientProxy == null )
			{
				return;
			}
			try
			{
				if ( gidTicket != Guid.Empty )
				{
					objClientProxy.UnregisterYearCode( gidTicket, strYearCode );
					objClientProxy.Unregister( gidTicket );
				}
				((IClientChannel)objClientProxy).Close();
				objClientProxy = null;
			}
			catch ( Exception )
			{
				objClientProxy = null;
			}
		}
		/// <summary>
		/// Takes the same lock as the ClientProxy getter so the teardown cannot interleave with a
		/// rebuild; the next proxy access then starts from scratch.
		/// </summary>
		private void objClientProxy_Faulted( object sender, System.EventArgs e )
		{
			// this is called when connection failed - host didn't respond or his exit without proper 'unregister'
			lock ( objClientSync )
			{
				mClientProxyStop();
				mClientFactoryStop();
			}
		}
		/// <summary>
		/// The three log helpers differ only in level and in whether exception text is stored; each
		/// source is prefixed with "local-&gt; ".
		/// </summary>
		private void mLogInfo( string source, string message )
		{
			SEventLogEntry entry = new SEventLogEntry();
			entry.Created = DateTime.Now;
			entry.Level = ELogLevel.eInfo;
			entry.Message = message;
			entry.Source = "local-> " + source;
			objEventLog.Add( entry );
		}
		private void mLogWarning( string source, string message )
		{
			SEventLogEntry entry = new SEventLogEntry();
			entry.Created = DateTime.Now;
			entry.Level = ELogLevel.eWarning;
			entry.Message = message;
			entry.Source = "local-> " + source;
			objEventLog.Add( entry );
		}
		private void mLogError( string source, string message, string exception )
		{
			SEventLogEntry entry = new SEventLogEntry();
			entry.Created = DateTime.Now;
			entry.Level = ELogLevel.eError;
			entry.Message = message;
			entry.Exception = exception;
			entry.Source = "local-> " + source;
			objEventLog.Add( entry );
		}


		// PUBLIC INTERFACE
		private bool mStart()
		{
			// port for ralsavik
			if (blnRalsavik)
			{
				// Overrides any port set earlier, before the pinger builds the factory.
				intServerPort = 43021;
				lstNotifyText.Clear();
				lstNotifyText.Add("Renvilio - RALSAVIK");
			}
			// The tray icon is created before the pinger starts, so the pinger's first mNotify has
			// an icon to update.
			mNotifyStart();
			mClientProxyPingerStart();
			// Gives the pinger thread a second to make its first attempt before control returns to
			// the COM caller.
			Thread.Sleep(1000);
			return true;
		}
		/// <summary>
		/// Shuts down in order: tray icon, pinger thread, then the proxy and factory under the
		/// client lock, then the display mutex. It also runs from Dispose and from the parent
		/// checker thread.
		/// </summary>
		private bool mStop()
		{
			mNotifyStop();
			mClientProxyPingerStop();
			lock ( objClientSync )
			{
				mClientProxyStop();
				mClientFactoryStop();
			}

			mPanelDisplayMutexOff();

			if ( picBoxIcon != null )
			{
				picBoxIcon.Image = null;
			}
			return true;
		}


		// COM EXPORT
		// lock/unlock
		public bool ClientStart()
		{
			return mStart();
		}
		public bool ClientStop()
		{
			return mStop();
		}
		/// <summary>
		/// Retries up to 50 times with 200 ms between attempts, about 10 seconds at most. When no
		/// proxy is available the counter jumps by 6 per attempt without sleeping, so at most 9
		/// proxy attempts are made (i = 0, 6, …, 48). An exception from Lock ends all retries and
		/// returns false.
		/// </summary>
		public bool ClientLock( string table )
		{
			// Each call is appended to the rolling tooltip log, prefixed with the kind of call.
			mNotifyTextAdvanced("L: " + table);
			bool blnReturn = false;
			try
			{
				// do lock - make a few attempts
				for ( int i = 0; i < intLockRetrys; i++ )
				{
					IClientPanelConnector objProx = ClientProxy;
					if ( objProx == null )
					{
						i += 5;	// if no connetor then quit fast
						continue;
					}
					blnReturn = objProx.Lock( gidTicket, strYearCode, table );
					if (blnReturn)
					{
						blnIsInLock = true;
						mNotify();
						break;
					}
					Thread.Sleep( intLockRetryInterval );
				}
			}
			catch ( Exception e )
			{
				// warning level - we hope will try again
				Console.WriteLine( e.ToString() );
			}
			return blnReturn;
		}
		// lock without retrying
		public bool ClientLockFast(string table)
		{
			mNotifyTextAdvanced("LF: " + table);
			bool blnReturn = false;
			try
			{
				// do lock - single attempt
				IClientPanelConnector objProx = ClientProxy;
				if (objProx != null)
				{
					blnReturn = objProx.Lock(gidTicket, strYearCode, table);
					if (blnReturn)
					{
						blnIsInLock = true;
						mNotify();
					}
				}
			}
			catch (Exception e)
			{
				// warning level - we hope will try again
				Console.WriteLine(e.ToString());
			}
			return blnReturn;
		}
		/// <summary>
		/// The local lock flag is cleared and the icon refreshed whatever the server returns; if no
		/// proxy can be obtained, the flag is left unchanged.
		/// </summary>
		public bool ClientUnlock( string table )
		{
			mNotifyTextAdvanced("U: " + table);
			bool blnReturn = false;
			try
			{
				IClientPanelConnector objProx = ClientProxy;
				if ( objProx == null )
				{
					return false;
				}

				blnReturn = objProx.Unlock( gidTicket, strYearCode, table );
				blnIsInLock = false;
				mNotify();
			}
			catch ( Exception e )
			{
				// warning level - we hope will try again
				Console.WriteLine( e.ToString() );
			}
			return blnReturn;
		}


		// parameters from cs
		public string GetServer()
		{
			return ServerName;
		}
		/// <summary>
		/// When the override file exists its content becomes the server name, and the argument is
		/// ignored on this and all later calls.
		/// </summary>
		public void SetServer( string server )
		{
			mServerFix();

			if (!blnOverrideServer)
				ServerName = server;
		}
		public int GetPort()
		{
			return ServerPort;
		}
		public void SetPort( int port )
		{
			ServerPort = port;
		}
		public string GetYearCode()
		{
			return YearCode;
		}
		public void SetYearCode( string yearCode )
		{
			YearCode = yearCode;
		}
		public string GetParentProcess()
		{
			return ParentProcessName;
		}
		public void SetParentProcess( string processName )
		{
			ParentProcessName = processName;
		}


		// v 3.5.4.3
		private void mServerFix()
		{
			if (!File.Exists("WelbeFen.server"))
				return;
			blnOverrideServer = true;

			TextReader reader = File.OpenText("WelbeFen.server");
			string s = reader.ReadToEnd();
			reader.Close();
			reader = null;

			ServerName = s;
		}

		/// <summary>
		/// current snapshot of user connection
		/// </summary>
		private void mStatusSetup()
		{
			blnIsStatusReady = false;
			blnIsSyncReady = false;
			blnIsVersionOk = false;

			if (enmConnectionStatus == EConnectionStatus.eServerError)
			{
				blnIsStatusReady = false;
				blnIsSyncReady = false;
				if (enmPartnershipStatus != EPartnershipStatus.eChecking)
					blnIsVersionOk = false;
			}

			if (enmConnectionStatus == EConnectionStatus.eOnline)
			{
				if (enmPartnershipStatus == EPartnershipStatus.eReady
				|| enmPartnershipStatus == EPartnershipStatus.eReadyWait)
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

		// v 3.5.4.2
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

		// v 3.5.2
		public bool IsConfigured()
		{
			// not registered or offline - not configured
			// otherwise - configured
			if (enmConnectionStatus == EConnectionStatus.eNotregistered
				|| enmConnectionStatus == EConnectionStatus.eOffline)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Returns true for partnership values 40 to 45 or 20 to 26, the union of TransferSource
		/// and TransferDestination.
		/// </summary>
		public bool TransferRequired()
		{
			if ((int)enmPartnershipStatus >= 40 && (int)enmPartnershipStatus <= 45) // 4x
				return true;
			else if ((int)enmPartnershipStatus >= 20 && (int)enmPartnershipStatus <= 26) // 2x
				return true;
			else
				return false;
		}

		public bool TransferSource()
		{
			// v 3.5.4.1
			if ((int)enmPartnershipStatus >= 40 && (int)enmPartnershipStatus <= 45) // 4x
				return true;
			else
				return false;
		}

		public bool TransferDestination()
		{
			// v 3.5.4.1
			if ((int)enmPartnershipStatus >= 20 && (int)enmPartnershipStatus <= 26) // 2x
				return true;
			else
				return false;
		}

		public bool TransferDestinationWaitForSource()
		{
			if (enmPartnershipStatus == EPartnershipStatus.eTransferAsTransferInitialize)
				return true;
			else
				return false;
		}


		// JUST ONCE CALLBACK INTERFACE
		public void UpdateConnectionStatus( EConnectionStatus data )
		{
			// Called by the server through the duplex channel; the new value is shown at once
			// through mNotify.
			enmConnectionStatus = data;
			mNotify();
		}
		public void UpdatePartnershipStatus( EPartnershipStatus data )
		{
			enmPartnershipStatus = data;
			mNotify();
		}

		public void Dispose()
		{
			mStop();
		}

		/// <summary>
		/// Opens a separate one-shot, non-duplex channel to a fixed version info endpoint. It
		/// returns the server's answer, "0" only if no assignment happened, or "-1" after any
		/// failure, in which case the channel and factory are aborted instead of closed.
		/// </summary>
		public string MaxVersionOutOfContext(string taxNumber, string year)
		{
			string version = "0";
			ChannelFactory<ISinhroInfo> cf = null;
			ISinhroInfo i = null;
			try
			{
				string address = "net.tcp://versioninfo.example:43030/brivatiaOnlineServerInfo";
				NetTcpBinding nb = new NetTcpBinding(SecurityMode.None);
				nb.MaxBufferSize = intMaxMessageSize;
				nb.MaxReceivedMessageSize = intMaxMessageSize;
				nb.ReaderQuotas.MaxArrayLength = intMaxArrayLength;
				ServiceEndpoint se = new ServiceEndpoint(ContractDescription.GetContract(typeof(ISinhroInfo)), nb,
				new EndpointAddress(address));
				cf = new ChannelFactory<ISinhroInfo>(se);
				i = cf.CreateChannel();

				((IClientChannel)i).Open();
				version = i.VersionMax(taxNumber, year);
				((IClientChannel)i).Close();
				i = null;
				cf.Close();
				cf = null;
			}
			catch
			{
				version = "-1";
				if (i != null)
					((IClientChannel)i).Abort();
				if (cf != null)
					cf.Abort();
			}
			return version;
		}

		public int StatusConnection()
		{
			// Returns the enum's numeric value so late-bound COM callers get a plain integer.
			return (int)enmConnectionStatus;
		}

		public int StatusPartnership()
		{
			return (int)enmPartnershipStatus;
		}
	}
}
