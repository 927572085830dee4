/*
 * Declares a COM dispatch interface of three string members: number, date and city. Because date
 * is a plain string, the contract enforces no date type or format.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    // Namen: Izdaja računa
    [ComVisible(true)]
    [Guid("9FB87CDD-5FEA-4219-BFC8-40D197D14FF1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralDocument {
        [DispId(10)]
        string number { set; get; }

        [DispId(20)]
        string date { set; get; }

        [DispId(30)]
        string city { set; get; }
    }
}
