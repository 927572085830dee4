/*
 * Wraps a property-detail result. isSuccess starts false, the error strings start empty, and data
 * stays null until a detail is attached, so check isSuccess or null before reading data.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("BA8013F8-6DC7-4120-82C5-88B40C38F4F8")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPropertyDetailResponse : _BentralPropertyDetailResponse
    {
        public bool isSuccess { get; set; } = false;
        public string errorCode { get; set; } = "";
        public string errorMessage { get; set; } = "";
        public BentralPropertyDetail data { get; set; } = null;
    }
}
