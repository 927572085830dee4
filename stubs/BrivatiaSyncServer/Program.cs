/*
 * Stand-in for the brivatia online sync server, which is not available here. A plain Mono WCF
 * ServiceHost on net.tcp (no security) serving, on one port:
 *   /brivatiaOnlineClientPanelConnector  IClientPanelConnector: registers panels and their year
 *       codes, grants and refuses table locks between panels, and pushes each panel the
 *       connection and partnership status of its year code through the callback;
 *   /brivatiaOnlineServerInfo            ISinhroInfo: max version and primary year code;
 *   /Azure/Controll                      IControllService: state code, lock and unlock.
 * The statuses, versions and state codes come from a small table file (sync.table); when the
 * file changes, the new statuses are pushed to the panels of the changed year codes.
 * Usage: mono BrivatiaSyncServer.exe [port=43020] [table=sync.table]
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using brivatia.online.sync.common;
using brivatia.online.sync.common.enums;

namespace si.renvilio.azure.v2
{
    [ServiceContract]
    public interface IControllService
    {
        [OperationContract]
        int State(string taxNumber, string yearCode);

        [OperationContract]
        bool Lock(string taxNumber, string yearCode, string[] tableNames);

        [OperationContract]
        bool Unlock(string taxNumber, string yearCode, string[] tableNames);
    }
}

namespace BrivatiaSyncServer
{
    using si.renvilio.azure.v2;

    class Row
    {
        public string Tax, Year, VersionMax, PrimaryYear;
        public int State;
        public EConnectionStatus Connection;
        public EPartnershipStatus Partnership;
    }

    class Panel
    {
        public Guid Ticket;
        public string Year;
        public IClientPanelConnectorCallback Callback;
        public EConnectionStatus? Connection;
        public EPartnershipStatus? Partnership;
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class SyncServer : IClientPanelConnector, ISinhroInfo, IControllService
    {
        readonly object sync = new object();
        readonly string tablePath;
        DateTime tableTime;
        List<Row> rows = new List<Row>();
        readonly Dictionary<Guid, Panel> panels = new Dictionary<Guid, Panel>();
        // key "year|table" (panels) or "tax|year|table" (control service) -> holder
        readonly Dictionary<string, Guid> locks = new Dictionary<string, Guid>();

        public SyncServer(string tablePath)
        {
            this.tablePath = tablePath;
            Load();
        }

        void Load()
        {
            tableTime = File.GetLastWriteTimeUtc(tablePath);
            rows = File.ReadAllLines(tablePath)
                .Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                .Select(l => l.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                .Select(f => new Row
                {
                    Tax = f[0], Year = f[1], VersionMax = f[2], PrimaryYear = f[3], State = int.Parse(f[4]),
                    Connection = (EConnectionStatus)Enum.Parse(typeof(EConnectionStatus), f[5]),
                    Partnership = (EPartnershipStatus)Enum.Parse(typeof(EPartnershipStatus), f[6])
                }).ToList();
        }

        Row Find(string tax, string year) =>
            rows.FirstOrDefault(r => r.Year == year && (tax == null || r.Tax == tax));

        /// <summary>Reloads a changed table and pushes changed statuses to the panels.</summary>
        public void Watch()
        {
            lock (sync)
            {
                if (File.GetLastWriteTimeUtc(tablePath) != tableTime)
                {
                    try { Load(); } catch (Exception ex) { Console.WriteLine("table: " + ex.Message); }
                }
                foreach (Panel p in panels.Values.Where(p => p.Year != null).ToList()) Push(p);
            }
        }

        void Push(Panel p)
        {
            Row r = Find(null, p.Year);
            EConnectionStatus con = r?.Connection ?? EConnectionStatus.CONNECTION_STATUS_CONNECTED;
            EPartnershipStatus par = r?.Partnership ?? EPartnershipStatus.NO_CFG;
            if (p.Connection == con && p.Partnership == par) return;
            p.Connection = con;
            p.Partnership = par;
            try
            {
                // the panel's state reads the connection first, then the partnership
                p.Callback.UpdateConnectionStatus(con);
                p.Callback.UpdatePartnershipStatus(par);
                Console.WriteLine("push " + p.Ticket + " " + con + " " + par);
            }
            catch (Exception ex)
            {
                Console.WriteLine("push failed, dropping " + p.Ticket + ": " + ex.Message);
                Drop(p.Ticket);
            }
        }

        void Drop(Guid ticket)
        {
            panels.Remove(ticket);
            foreach (string key in locks.Where(l => l.Value == ticket).Select(l => l.Key).ToList()) locks.Remove(key);
        }

        // IClientPanelConnector

        public Guid Register()
        {
            Panel p = new Panel { Ticket = Guid.NewGuid(), Callback = OperationContext.Current.GetCallbackChannel<IClientPanelConnectorCallback>() };
            lock (sync) panels[p.Ticket] = p;
            EventHandler gone = (s, e) => { lock (sync) Drop(p.Ticket); };
            OperationContext.Current.Channel.Closed += gone;
            OperationContext.Current.Channel.Faulted += gone;
            Console.WriteLine("register " + p.Ticket);
            return p.Ticket;
        }

        public void Unregister(Guid ticket)
        {
            lock (sync) Drop(ticket);
            Console.WriteLine("unregister " + ticket);
        }

        public bool RegisterYearCode(Guid ticket, string yearCode)
        {
            lock (sync)
            {
                Panel p;
                if (string.IsNullOrEmpty(yearCode) || !panels.TryGetValue(ticket, out p)) return false;
                p.Year = yearCode;
                p.Connection = null;
                p.Partnership = null;
                Push(p);
                return true;
            }
        }

        public bool UnregisterYearCode(Guid ticket, string yearCode)
        {
            lock (sync)
            {
                Panel p;
                if (!panels.TryGetValue(ticket, out p) || p.Year != yearCode) return false;
                p.Year = null;
                foreach (string key in locks.Where(l => l.Value == ticket).Select(l => l.Key).ToList()) locks.Remove(key);
                return true;
            }
        }

        public void Ping(Guid ticket)
        {
        }

        public bool Lock(Guid ticket, string yearCode, string table)
        {
            lock (sync)
            {
                if (!panels.ContainsKey(ticket)) return false;
                return TakeAll(yearCode, table.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), ticket);
            }
        }

        public bool Unlock(Guid ticket, string yearCode, string table)
        {
            lock (sync) return FreeAll(yearCode, table.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), ticket);
        }

        /// <summary>Locks all tables or none; a panel may take its own lock again, a caller with no ticket may not.</summary>
        bool TakeAll(string prefix, string[] tables, Guid holder)
        {
            Guid other;
            List<string> keys = tables.Select(t => prefix + "|" + t.Trim().ToLower()).ToList();
            if (keys.Any(k => locks.TryGetValue(k, out other) && (other != holder || holder == Guid.Empty))) return false;
            foreach (string k in keys) locks[k] = holder;
            return true;
        }

        bool FreeAll(string prefix, string[] tables, Guid holder)
        {
            Guid other;
            List<string> keys = tables.Select(t => prefix + "|" + t.Trim().ToLower()).ToList();
            if (keys.Any(k => locks.TryGetValue(k, out other) && other != holder)) return false;
            foreach (string k in keys) locks.Remove(k);
            return true;
        }

        // ISinhroInfo

        public string VersionMax(string taxNumber, string year)
        {
            lock (sync) return Find(taxNumber, year)?.VersionMax ?? "0";
        }

        public string GetYearCodeFromPrimary(string taxNumber, string year)
        {
            lock (sync) return Find(taxNumber, year)?.PrimaryYear ?? "";
        }

        // IControllService: callers have no session, so one tax number and year share their locks

        public int State(string taxNumber, string yearCode)
        {
            lock (sync) return Find(taxNumber, yearCode)?.State ?? 0;
        }

        bool IControllService.Lock(string taxNumber, string yearCode, string[] tableNames)
        {
            lock (sync) return TakeAll(taxNumber + "|" + yearCode, tableNames, Guid.Empty) && tableNames.Length > 0;
        }

        bool IControllService.Unlock(string taxNumber, string yearCode, string[] tableNames)
        {
            lock (sync) return FreeAll(taxNumber + "|" + yearCode, tableNames, Guid.Empty);
        }
    }

    /// <summary>A channel list that keeps nothing (see Main).</summary>
    class NoChannels : SynchronizedCollection<IDuplexSessionChannel>
    {
        protected override void InsertItem(int index, IDuplexSessionChannel item) { }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 43020;
            string table = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sync.table");
            SyncServer server = new SyncServer(table);
            string baseUri = "net.tcp://127.0.0.1:" + port + "/";
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = 50000000;
            ServiceHost host = new ServiceHost(server);
            host.AddServiceEndpoint(typeof(IClientPanelConnector), binding, baseUri + "brivatiaOnlineClientPanelConnector");
            host.AddServiceEndpoint(typeof(ISinhroInfo), binding, baseUri + "brivatiaOnlineServerInfo");
            host.AddServiceEndpoint(typeof(IControllService), binding, baseUri + "Azure/Controll");
            host.Open();
            // Mono's net.tcp listener checks each new connection against its list of open channels without
            // a lock, while a closing channel takes itself off that list on another thread; when one closes
            // just then (a client connecting right after closing its last connection), the check throws and
            // the new connection is dropped unanswered. The list serves only that check and closing leftover
            // channels (which the dispatcher closes anyway), so keep it empty.
            object listener = host.ChannelDispatchers[0].Listener;
            BindingFlags field = BindingFlags.Instance | BindingFlags.NonPublic;
            listener = listener.GetType().GetField("inner_listener", field)?.GetValue(listener) ?? listener;
            listener.GetType().GetField("accepted_channels", field)?.SetValue(listener, new NoChannels());
            Console.WriteLine("listening on " + baseUri);
            // runs until the process is ended
            using (Timer watch = new Timer(_ => server.Watch(), null, 250, 250)) Thread.Sleep(Timeout.Infinite);
        }
    }
}
