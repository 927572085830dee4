/*
 * Dispatch interface with two parallel sets of calls, one for USB disks and one for USB devices.
 * Each set has a Refresh, an id list and a lookup that returns the info model for an id. Disk
 * calls use DispIds 100–120 and device calls use 200–220.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
    [Guid("FE19E9C8-5292-4647-9187-66AE33C2C2B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _UsbInfo
    {
        [DispId(100)]
        bool UsbDiskRefresh();
        [DispId(110)]
        string[] UsbDiskIdList();
        [DispId(120)]
        UsbDiskInfoModel UsbDiskInfoById(string deviceId);
        [DispId(200)]
        bool UsbDeviceRefresh();
        [DispId(210)]
        string[] UsbDeviceIdList();
        [DispId(220)]
        UsbDeviceInfoModel UsbDeviceInfoById(string deviceId);
    }
}
