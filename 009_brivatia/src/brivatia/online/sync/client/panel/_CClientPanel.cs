/*
 * Declares the COM dispatch interface an automation host uses to start and stop the sync client,
 * lock and unlock tables, read and write connection and context settings, and open settings. It
 * also exposes status flags named like the CClientPanelState properties and status codes returned
 * as int. Callers bind by the dispatch IDs given here, so those IDs and the GUID must stay as they
 * are.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Runtime.InteropServices;
using System.Timers;
using Timer = System.Timers.Timer;

using si.renvilio.azure.v2;

using brivatia.online.sync.common.enums;
using brivatia.online.sync.client;
using System.Windows.Forms;

namespace brivatia.online.sync.client.panel
{
    [System.Runtime.InteropServices.Guid("87B0BBBF-8ABF-4be8-9D3D-7DC2A243AB4C")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface _CClientPanel
    {
        [System.Runtime.InteropServices.DispId(1)]
        bool ClientStart();

        [System.Runtime.InteropServices.DispId(2)]
        bool ClientStop();

        /// <summary>
        /// ClientLock, ClientLockFast and ClientUnlock each take one table name and return success
        /// as a bool.
        /// </summary>
        [System.Runtime.InteropServices.DispId(3)]
        bool ClientLock(string table);

        [System.Runtime.InteropServices.DispId(50)]
        bool ClientLockFast(string table);

        [System.Runtime.InteropServices.DispId(4)]
        bool ClientUnlock(string table);

        /// <summary>
        /// Server, port, year code, parent process, check interval and tax number are exposed as
        /// Get/Set method pairs rather than properties, each pair with its own dispatch ID.
        /// </summary>
        [System.Runtime.InteropServices.DispId(20)]
        string GetServer();

        [System.Runtime.InteropServices.DispId(21)]
        void SetServer(string server);

        [System.Runtime.InteropServices.DispId(22)]
        int GetPort();

        [System.Runtime.InteropServices.DispId(23)]
        void SetPort(int port);

        [System.Runtime.InteropServices.DispId(24)]
        string GetYearCode();

        [System.Runtime.InteropServices.DispId(25)]
        void SetYearCode(string yearCode);

        [System.Runtime.InteropServices.DispId(26)]
        string GetParentProcess();

        [System.Runtime.InteropServices.DispId(27)]
        void SetParentProcess(string processName);

        /// <summary>
        /// The interface gives the check interval only as an int; nothing here fixes its unit.
        /// </summary>
        [System.Runtime.InteropServices.DispId(28)]
        int GetParentCheckInterval();

        [System.Runtime.InteropServices.DispId(29)]
        void SetParentCheckInterval(int checkInterval);

        [System.Runtime.InteropServices.DispId(30)]
        string GetDavcnaStevilka();

        [System.Runtime.InteropServices.DispId(31)]
        void SetDavcnaStevilka(string davcna);

        /// <summary>
        /// The type is passed as a plain int, with no enum bound in the signature.
        /// </summary>
        [System.Runtime.InteropServices.DispId(32)]
        int GetMelnonoNextType();

        [System.Runtime.InteropServices.DispId(33)]
        void SetMelnonoNextType(int type);

        [System.Runtime.InteropServices.DispId(34)]
        void Settings();

        // CLIENT STATUS

        [System.Runtime.InteropServices.DispId(70)]
        bool IsStatusReady();

        /// <summary>
        /// Each status flag is a parameterless method returning bool, so dispatch callers read it
        /// like a function.
        /// </summary>
        [System.Runtime.InteropServices.DispId(71)]
        bool IsSyncReady();

        [System.Runtime.InteropServices.DispId(72)]
        bool IsVersionOk();

        [System.Runtime.InteropServices.DispId(73)]
        bool IsConfigured();

        [System.Runtime.InteropServices.DispId(74)]
        bool TransferRequired();

        [System.Runtime.InteropServices.DispId(75)]
        bool TransferSource();

        [System.Runtime.InteropServices.DispId(76)]
        bool TransferDestination();

        [System.Runtime.InteropServices.DispId(77)]
        bool TransferDestinationWaitForSource();

        // CALLER

        [System.Runtime.InteropServices.DispId(100)]
        string MaxVersionOutOfContext(string taxNumber, string year);

        /// <summary>
        /// Both out-of-context calls take the tax number and year as arguments and return a string.
        /// </summary>
        [System.Runtime.InteropServices.DispId(101)]
        string PrimaryYearCodeOutOfContext(string taxNumber, string year);

        // STATUS

        [System.Runtime.InteropServices.DispId(150)]
        int StatusConnection();

        /// <summary>
        /// Both statuses come back as int, so COM callers receive the numeric value rather than an
        /// enum name.
        /// </summary>
        [System.Runtime.InteropServices.DispId(151)]
        int StatusPartnership();
    }
}
