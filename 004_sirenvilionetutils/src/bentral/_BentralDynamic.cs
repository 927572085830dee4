using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    // Namen: Oblika plačila gosta
    [ComVisible(true)]
    [Guid("95CEECF0-C96F-42F8-8C77-4B505B5AA929")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralDynamic {
        [DispId(10)]
        string type { set; get; }           // TRR, GOTOVINA, KARTICA, VAUČER, BON, ŽIGI, KUPON

        /// <summary>
        /// Get-only list. COM callers change it through the Method calls.
        /// </summary>
        [ComVisible(false)]
        List<string> method { get; }

        /// <summary>
        /// The method chosen from the list above.
        /// </summary>
        [DispId(30)]
        string methodSelected { set; get; }

        [DispId(40)]
        string date { set; get; }           // datum in ura prejema plačila

        [DispId(50)]
        double amount { set; get; }         // vrednost tega obratnega atributa predstavlja znesek tega dela plačila


        /// <summary>
        /// Returns whether a method string was removed.
        /// </summary>
        [DispId(1000)]
        bool DelMethod(string data);      // Delete archive of Methods
        [DispId(1010)]
        string[] GetMethodList();             // Get list of archived Methods
        [DispId(1020)]
        int GetMethodCount();                      // Get count of archived Methods
        /// <summary>
        /// Returns the string that was added.
        /// </summary>
        [DispId(1030)]
        string SetMethod(string data);// Adds new Methods row in the archive
    }
}
