/*
 * Declares a COM dispatch interface for a price entry: a type string, a decimal amount, a currency
 * string and a quantity-unit string, at DispIds 10 to 40.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("50A4B637-6853-41F1-89D8-002F5D5913F5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPriceServiceModel {
        [DispId(10)]
        string type { set; get; }

        [DispId(20)]
        decimal amount { set; get; }

        [DispId(30)]
        string currency { set; get; }

        [DispId(40)]
        string quantityUnit { set; get; }

    }

}
