/*
 * Declares a COM dispatch interface pairing a string id with a string name, both read and written
 * by late-bound clients.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("E43B68E2-4F5D-4F07-982E-C6A0AB2099DF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralIdName {
        [DispId(10)]
        string id { set; get; }

        [DispId(20)]
        string name { set; get; }

    }
}
