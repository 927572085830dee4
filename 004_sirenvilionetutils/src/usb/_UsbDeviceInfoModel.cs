/*
 * Dispatch interface for one USB device entry: the id that UsbDeviceInfoById looks up, and a
 * serial string.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
    [Guid("D5873E46-FC3E-426C-8741-75B755C14FC2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _UsbDeviceInfoModel
    {
        [DispId(100)]
        string id { get; set; }
        [DispId(110)]
        string serial { get; set; }
    }
}
