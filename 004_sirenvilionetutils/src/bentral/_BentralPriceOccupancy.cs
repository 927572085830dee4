/*
 * Declares a COM dispatch interface pairing a decimal amount with an integer persons count.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("00623A68-7D70-43B6-AFBA-A7482B48A1BB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPriceOccupancy {
        /// <summary>
        /// Unlike the doubles used elsewhere in these interfaces, amount is a decimal, so it
        /// marshals to COM as a DECIMAL value.
        /// </summary>
        [DispId(10)]
        decimal amount { set; get; }

        [DispId(20)]
        int persons { set; get; }

    }
}
