/*
 * Declares the IDispatch interface through which COM callers read and write a USB device's id and
 * serial.
 */
namespace si.renvilio.net.utils.usb
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), Guid("76944FF5-7E02-4E1D-9303-1F9F7D07F875"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _UsbDeviceInfo
    {
        [DispId(100)]
        string id { get; set; }
        [DispId(110)]
        string serial { get; set; }
    }
}
