/*
 * Wraps a property-list result with a success flag, an error code and an error message.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("72EE2646-F12F-4CF8-8ACC-FC8D932CD25E")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyListResponse : _BentralPropertyListResponse
    {
        public BentralPropertyList[] list { get; set; }

        /// <summary>
        /// Returns the very array stored in list, not a copy, and null until list is assigned.
        /// </summary>
        public BentralPropertyList[] GetList() => list;
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
    }
}
