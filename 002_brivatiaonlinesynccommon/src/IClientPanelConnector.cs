using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using brivatia.online.sync.common.enums;
using brivatia.online.sync.common.logs;

namespace brivatia.online.sync.common
{
    /// <summary>
    /// Service a client panel talks to on the sync server: it registers the panel and its year
    /// code, keeps it alive with Ping and grants or refuses table locks. The server pushes status
    /// and log entries back through IClientPanelConnectorCallback.
    /// </summary>
    [ServiceContract(CallbackContract = typeof(IClientPanelConnectorCallback), SessionMode = SessionMode.Required)]
    [ComVisible(false)]
    public interface IClientPanelConnector
    {
        [OperationContract]
        Guid Register();

        [OperationContract]
        void Unregister(Guid ticket);

        [OperationContract]
        bool RegisterYearCode(Guid ticket, string yearCode);

        [OperationContract]
        bool UnregisterYearCode(Guid ticket, string yearCode);

        [OperationContract]
        void Ping(Guid ticket);

        [OperationContract]
        bool Lock(Guid ticket, string yearCode, string table);

        [OperationContract]
        bool Unlock(Guid ticket, string yearCode, string table);
    }

    /// <summary>
    /// One-way, so the server can push from inside its own operations without waiting on the panel.
    /// </summary>
    [ComVisible(false)]
    public interface IClientPanelConnectorCallback
    {
        [OperationContract(IsOneWay = true)]
        void UpdateConnectionStatus(EConnectionStatus data);

        [OperationContract(IsOneWay = true)]
        void UpdatePartnershipStatus(EPartnershipStatus data);

        [OperationContract(IsOneWay = true)]
        void UpdateSystemLog(SEventLogEntry data);

        [OperationContract(IsOneWay = true)]
        void UpdateYearLog(SEventLogEntry data);
    }
}
