/*
 * Wraps a unit-detail result. isSuccess starts false, the error strings start empty, and data
 * stays null until a unit detail is attached.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("6CA2A93B-6A71-488C-88C4-BBB1892F4653")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyUnitDetailResponse : _BentralPropertyUnitDetailResponse
    {
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
        public BentralPropertyUnitDetail data { get; set; } = null;
    }
}
