/*
 * Declares a COM-visible IDispatch interface through which late-bound callers start and stop the
 * sync client, lock and unlock tables, read and change connection and parent-process settings, and
 * query readiness and transfer state. Callers reach each member by its dispatch ID, so the GUID
 * and DispId values form the binding contract.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using brivatia.online.sync.plugin;
using brivatia.online.sync.common;
using brivatia.online.sync.client.status;
using brivatia.online.sync.client.core;


namespace brivatia.online.sync.client.panel
{
    /// <summary>
    /// Changing this GUID gives the interface a new COM identity, so clients bound to the old one
    /// would no longer find it.
    /// </summary>
    [ComVisible(true),
    InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
    Guid("87B0BBBF-8ABF-4be8-9D3D-7DC2A243AB4C")]
    public interface _CClientPanel
    {
        [DispId(1)]
        bool ClientStart();
        [DispId(2)]
        bool ClientStop();
        [DispId(3)]
        bool ClientLock(string table);
        [DispId(4)]
        bool ClientUnlock(string table);
        [DispId(5)]
        string GetServer();
        [DispId(6)]
        void SetServer(string server);
        [DispId(7)]
        int GetPort();
        [DispId(8)]
        void SetPort(int port);
        [DispId(9)]
        string GetYearCode();
        [DispId(10)]
        void SetYearCode(string yearCode);
        [DispId(11)]
        string GetParentProcess();
        [DispId(12)]
        void SetParentProcess(string processName);
        [DispId(13)]
        int GetParentCheckInterval();
        [DispId(14)]
        void SetParentCheckInterval(int checkInterval);
        [DispId(15)]
        void Settings();
        /// <summary>
        /// Callers resolve members by dispatch ID rather than by declaration order, so the IDs need
        /// not be sequential.
        /// </summary>
        [DispId(22)]
        bool IsStatusReady();
        [DispId(21)]
        bool IsSyncReady();
        [DispId(23)]
        bool IsVersionOk();
        [DispId(16)]
        bool IsConfigured();
        [DispId(17)]
        bool TransferRequired();
        [DispId(18)]
        bool TransferSource();
        [DispId(19)]
        bool TransferDestination();
        [DispId(20)]
        bool TransferDestinationWaitForSource();
        [DispId(21)]
        string MaxVersionOutOfContext(string taxNumber, string year);
    }
}
