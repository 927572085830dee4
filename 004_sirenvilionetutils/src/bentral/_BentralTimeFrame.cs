/*
 * Holds a from and to pair of strings as read-write COM properties.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("C08B58AB-FD8F-4DD0-936F-348AF57EEABE")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralTimeFrame
    {
        [DispId(10)]
        string from { get; set; }
        [DispId(20)]
        string to { get; set; }
    }
}
