using Newtonsoft.Json;
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    /// <summary>
    /// Typed phone number used by Contact and Guest.
    /// </summary>
    [ComVisible(true)]
    [Guid("FB1BD3F0-AFF1-4A0E-8A94-B8CE7B4461C6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPhone {
        [DispId(1)]
        string type { set; get; }   // "MOBILE", "OFFICE", "HOME", "OTHER"

        /// <summary>
        /// Not validated here, so any string is accepted.
        /// </summary>
        [DispId(2)]
        string number { set; get; } // Telefonska številka. Nasvet: v formatu E.164


    }
}
