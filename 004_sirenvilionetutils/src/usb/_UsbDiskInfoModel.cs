/*
 * Dispatch interface for one USB disk entry: the id that UsbDiskInfoById looks up, and a serial
 * string.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
    [Guid("7D0F86C9-AC98-4DFC-85A3-AF660D71346B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _UsbDiskInfoModel
    {
        [DispId(100)]
        string id { get; set; }
        [DispId(110)]
        string serial { get; set; }
    }
}
