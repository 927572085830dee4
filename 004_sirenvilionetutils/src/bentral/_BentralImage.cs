/*
 * Declares a COM dispatch interface with a url string and a description string at DispIds 10 and
 * 20.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("CAA84ED7-CB1B-42A9-B7A0-C8AA301C0D4B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralImage {
        [DispId(10)]
        string url { set; get; } 

        [DispId(20)]
        string description { set; get; }

    }
}
