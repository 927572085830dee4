/*
 * Wraps a unit-list result with a success flag, error code and message.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("0225489C-1CBA-424C-BAE8-2C8382785822")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyUnitListResponse : _BentralPropertyUnitListResponse
    {
        /// <summary>
        /// Returns the list property itself, not a copy, which starts null rather than as an empty
        /// array.
        /// </summary>
        public BentralPropertyUnitList[] GetList() => list;
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
        public BentralPropertyUnitList[] list { get; set; } = null;
    }
}
