/*
 * Carries a single message string, null until set.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("C6D213D1-E713-4099-A6D3-E14CB093D5AC")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralReservationDelete : _BentralReservationDelete
    {
        public string message { get; set; }
    }
}
