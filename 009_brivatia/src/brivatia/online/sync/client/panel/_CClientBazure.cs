/*
 * Declares a COM dispatch interface to get or set a server and port, query a state code, and lock
 * or unlock one table for a tax code and year.
 */
using System;

namespace brivatia.online.sync.client.panel
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("1B37AAD0-9B1C-4843-A11C-9D3C612F86F2")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    public interface _CClientBazure
    {
        /// <summary>
        /// Late-bound callers invoke members by these dispatch IDs, so changing an ID or the
        /// interface GUID breaks existing callers.
        /// </summary>
        [System.Runtime.InteropServices.DispId(10)]
        string GetServer();

        [System.Runtime.InteropServices.DispId(15)]
        void SetServer(string server);

        [System.Runtime.InteropServices.DispId(20)]
        int GetPort();

        [System.Runtime.InteropServices.DispId(25)]
        void SetPort(int port);

        [System.Runtime.InteropServices.DispId(100)]
        int BazureState(string taxCode, string yearCode);

        /// <summary>
        /// Each lock call takes a single table name and reports the outcome as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(110)]
        bool BazureLock(string taxCode, string yearCode, string table);

        [System.Runtime.InteropServices.DispId(120)]
        bool BazureUnlock(string taxCode, string yearCode, string table);
    }
}
