/*
 * Dispatch interface for a mail attachment that messageAttachementAdd takes: a name and the file's
 * full path.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.email
{
    [ComVisible(true)]
    [Guid("2B8407D0-1D8D-4010-B46F-1A30FD20E4E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailAttachementModel
    {
        [DispId(10)]
        string name { get; set; }
        [DispId(20)]
        string fullPath { get; set; }
    }
}
