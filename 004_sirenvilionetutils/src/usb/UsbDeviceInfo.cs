/*
 * Holds a USB device's id and serial in a COM-creatable object whose members COM callers reach
 * only through the _UsbDeviceInfo dispatch interface.
 */
namespace si.renvilio.net.utils.usb
{
    using System;
    using System.Runtime.InteropServices;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("AD42D9EE-447F-4C53-A1A0-66C04024B7A5")]
    public class UsbDeviceInfo : _UsbDeviceInfo
    {
        /// <summary>
        /// Both fields start as empty strings, so a default-constructed instance returns empty
        /// rather than null. The two-argument constructor can still store null.
        /// </summary>
        private string _id = string.Empty;
        private string _serial = string.Empty;

        public UsbDeviceInfo()
        {
        }

        public UsbDeviceInfo(string id, string serial)
        {
            _id = id;
            _serial = serial;
        }

        public string id
        {
            get => _id;
            set => _id = value;
        }

        public string serial
        {
            get => _serial;
            set => _serial = value;
        }
    }
}
