/*
 * COM-visible holder for a USB drive's device ID and serial number, filled by
 * UsbInfo.UsbDeviceRefresh. Both values start as empty strings, and the two-argument constructor
 * stores its arguments as given.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
    [Guid("6D9A3EBF-C69A-4E14-B0A4-D52A9691F85C")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UsbDeviceInfoModel : _UsbDeviceInfoModel
    {
        private string _id = string.Empty;
        private string _serial = string.Empty;

        public UsbDeviceInfoModel() { }
        public UsbDeviceInfoModel(string id, string serial)
        {
            _id = id;
            _serial = serial;
        }

        public string id { get => _id; set => _id = value; }
        public string serial { get => _serial; set => _serial = value; }
    }
}
