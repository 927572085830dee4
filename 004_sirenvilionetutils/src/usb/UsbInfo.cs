/*
 * Enumerates USB-attached disk drives through WMI and caches each drive's device ID and serial
 * number for COM callers. Callers must call a Refresh method before the matching IdList and
 * InfoById methods. There are two caches, one per model type, but the same Win32_DiskDrive query
 * fills both, so after refreshing both they list the same drives. Each Refresh clears its cache
 * first, so a drive removed since the last call disappears.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
	[Guid("EE29DBF5-ED4B-4E6E-A79C-3C34637EE9AF")]
	[ClassInterface(ClassInterfaceType.None)]
	public class UsbInfo : _UsbInfo
    {
        private Dictionary<string, UsbDiskInfoModel> deviceInfosUsbDisk = new Dictionary<string, UsbDiskInfoModel>();
        private Dictionary<string, UsbDeviceInfoModel> deviceInfos = new Dictionary<string, UsbDeviceInfoModel>();

        //USBdisk
        public bool UsbDiskRefresh()
        {
            deviceInfosUsbDisk.Clear();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'");
            foreach (ManagementObject mo in searcher.Get())
            {
                // The serial comes from the Win32_PhysicalMedia instance whose Tag equals this
                // drive's DeviceID.
                ManagementObject mod = new ManagementObject("Win32_PhysicalMedia.Tag='" + mo["DeviceID"]?.ToString() + "'");
                deviceInfosUsbDisk.Add(mo["DeviceID"].ToString(), new UsbDiskInfoModel(mo["DeviceID"].ToString(), mod["SerialNumber"].ToString()));
            }

            return true;
        }

        public string[] UsbDiskIdList()
        {
            List<string> deviceIdList = deviceInfosUsbDisk.Keys.ToList();
            return deviceIdList.ToArray();
        }

        public UsbDiskInfoModel UsbDiskInfoById(string deviceId)
        {
            // Plain indexer lookup: an ID not found by the last UsbDiskRefresh throws
            // KeyNotFoundException.
            return deviceInfosUsbDisk[deviceId];
        }

        //device
        public bool UsbDeviceRefresh()
        {
            deviceInfos.Clear();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive WHERE InterfaceType='USB'");
            foreach (ManagementObject mo in searcher.Get())
            {
                ManagementObject mod = new ManagementObject("Win32_PhysicalMedia.Tag='" + mo["DeviceID"]?.ToString() + "'");
                deviceInfos.Add(mo["DeviceID"].ToString(), new UsbDeviceInfoModel(mo["DeviceID"].ToString(), mod["SerialNumber"].ToString()));
            }

            return true;
        }

        public string[] UsbDeviceIdList()
        {
            List<string> deviceIdList = deviceInfos.Keys.ToList();
            return deviceIdList.ToArray();
        }

        public UsbDeviceInfoModel UsbDeviceInfoById(string deviceId)
        {
            // As with the disk cache, an ID missing since the last UsbDeviceRefresh throws
            // KeyNotFoundException.
            return deviceInfos[deviceId];
        }
    }
}
