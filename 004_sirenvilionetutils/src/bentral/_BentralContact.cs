using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    /// <summary>
    /// Contact person whose phones are reachable only through the methods below.
    /// </summary>
    [ComVisible(true)]
    [Guid("5288BE45-C4B1-47FD-9F09-3D06567F1FAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralContact {
        [DispId(10)]
        string title { set; get; }                                  // "MANAGER", "OTHER", "OWNER"

        [DispId(20)]
        string name { set; get; }                                   // Ime v formatu IME|PRIIMEK
        /// <summary>
        /// Hidden from COM despite having a DispId, because List cannot be marshaled.
        /// </summary>
        [DispId(30)]
        [ComVisible(false)]
        List<BentralPhone> phones { set; get; }                     // Lista telefonskih številk

        /// <summary>
        /// Returns whether a phone was removed.
        /// </summary>
        [DispId(1000)]
        bool DelPhone(BentralPhone phone);      // Delete archive of Phones
        [DispId(1010)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_DISPATCH)]
        BentralPhone[] GetPhoneList();             // Get list of archived Phones
        [DispId(1020)]
        int GetPhoneListCount();                      // Get count of archived Phones
        /// <summary>
        /// Returns the phone that was added, so callers can chain.
        /// </summary>
        [DispId(1030)]
        BentralPhone SetPhone(BentralPhone phone);// Adds new Phones row in the archive
    }

}
