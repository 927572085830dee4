/*
 * Declares a COM dispatch interface with two strings, language and title, which late-bound clients
 * read and write by DispIds 10 and 20.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("EF534241-8EF1-4F10-9820-DAA8EFD66D89")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralName {
        [DispId(10)]
        string language { set; get; }

        [DispId(20)]
        string title { set; get; }

    }

}
