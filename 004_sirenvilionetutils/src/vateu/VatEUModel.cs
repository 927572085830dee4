/*
 * COM-visible result of a VatEUService lookup. It starts with success and valid false and every
 * string empty, which is also what callers receive on any failure.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.vateu
{
    [ComVisible(true)]
    [Guid("E14C26F2-2C46-4733-A3A7-E0B92DAC78ED")]
    [ClassInterface(ClassInterfaceType.None)]
    public class VatEUModel : _VatEUModel
    {
        public bool success { get; set; } = false;
        public bool valid { get; set; } = false;
        public string memberStateCode { get; set; } = "";
        public string vatNumber { get; set; } = "";
        public string name { get; set; } = "";
        public string address { get; set; } = "";
    }
}
