/*
 * Same ID and serial pair as UsbDeviceInfoModel but a separate COM type, filled by
 * UsbInfo.UsbDiskRefresh. The values start empty and the constructor stores its arguments
 * unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.usb
{
    [ComVisible(true)]
    [Guid("49BA6FEC-9AA5-4FE0-9768-BA0DDC1576B8")]
    [ClassInterface(ClassInterfaceType.None)]
    public class UsbDiskInfoModel : _UsbDiskInfoModel
    {
        private string _id = string.Empty;
        private string _serial = string.Empty;

        public UsbDiskInfoModel() { }
        public UsbDiskInfoModel(string id, string serial)
        {
            _id = id;
            _serial = serial;
        }

        public string id { get => _id; set => _id = value; }
        public string serial { get => _serial; set => _serial = value; }
    }
}
