using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    // Namen: Razpoložljivost nastanitvene enote
    [ComVisible(true)]
    [Guid("A2DA55F6-123E-473B-92AA-29FC0FD9B360")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralAvailability {
        /// <summary>
        /// Kept as a string, so the format is not checked here.
        /// </summary>
        [DispId(10)]
        string date { set; get; }               // datum shranjevanja zapisa v formatu AAAA-LL-DD

        [DispId(20)]
        string status { set; get; }             // returns: "OPEN", "CLOSED", "SHORT CLOSED"

        /// <summary>
        /// Generic lists cannot be marshaled to COM. Callers use the Rate methods below instead.
        /// </summary>
        [ComVisible(false)]
        List<BentralRate> rates { set; get; }

        /// <summary>
        /// Returns whether a rate was removed.
        /// </summary>
        [DispId(1000)]
        bool DelRate(BentralRate rateData);      // Delete archive of Rates
        [DispId(1010)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_DISPATCH)]
        BentralRate[] GetRateList();             // Get list of archived Rates
        [DispId(1020)]
        int GetRateCount();                      // Get count of archived Rates
        [DispId(1030)]
        BentralRate SetRate(BentralRate rateData);// Adds new Rates row in the archive

    }

}
