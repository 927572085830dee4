using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    // Namen: Plačilo računa
    [ComVisible(true)]
    [Guid("B5A4C7E4-B4B2-4308-A055-F3C24E3E8F4C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralPayment {
        [DispId(10)]
        int part { set; get; }                      // zaporedna številka dela plačila

        /// <summary>
        /// Hidden from COM. Callers use the Dynamic methods below instead.
        /// </summary>
        [ComVisible(false)]
        List<BentralDynamic> dynamics { set; get; }

        /// <summary>
        /// Presumably the sum of the amount values of the dynamics. Nothing here enforces it.
        /// </summary>
        [DispId(20)]
        double total { set; get; }                  // Skupen znesek z besedilnim zapisom in ločljivoste na stotine

        /// <summary>
        /// Returns whether an entry was removed.
        /// </summary>
        [DispId(1000)]
        bool DelDynamic(BentralDynamic dynamicData);      // Delete archive of Dynamics
        [DispId(1010)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_DISPATCH)]
        BentralDynamic[] GetDynamicList();             // Get list of archived Dynamics
        [DispId(1020)]
        int GetDynamicCount();                      // Get count of archived Dynamics
        /// <summary>
        /// Returns the entry that was added.
        /// </summary>
        [DispId(1030)]
        BentralDynamic SetDynamic(BentralDynamic dynamicData);// Adds new Dynamics row in the archive
    }
}
