using System;

namespace brivatia.online.sync.common.enums
{
    /// <summary>
    /// Connection of a client panel to the sync server. READY is the name the panel state uses
    /// for CONNECTION_STATUS_OK, so one pushed value drives both the icon and the flags.
    /// </summary>
    [Serializable()]
    public enum EConnectionStatus
    {
        CONNECTION_STATUS_UNABLE_TO_CONNECT = 0,
        CONNECTION_STATUS_ESTABLISHED = 1,
        CONNECTION_STATUS_CONNECTED = 2,
        CONNECTION_STATUS_PARTNER_NOT_CONNECTED = 3,
        CONNECTION_STATUS_OK = 4,
        READY = CONNECTION_STATUS_OK,
        NOT_READY_SERVER_TIMEOUT = 5
    }
}
