/*
 * Dispatch interface for one terminal entry with three plain strings: an id, a name and a
 * location.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    [ComVisible(true)]
    [Guid("98821E7C-8F52-41FE-B93C-92F523105F71")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyTerminalModel
    {
        [DispId(10)]
        string terminalId { get; set; }
        [DispId(20)]
        string name { get; set; }
        [DispId(30)]
        string location { get; set; }
    }
}
