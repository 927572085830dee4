/*
 * Declares a COM dispatch interface with two double members, lat and lon, at DispIds 10 and 20,
 * for late-bound clients.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    [ComVisible(true)]
    [Guid("69506BAD-80F9-449B-86F3-27CCF65B571A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralCoordinate {
        [DispId(10)]
        double lat { set; get; }

        [DispId(20)]
        double lon { set; get; }

    }    
}
