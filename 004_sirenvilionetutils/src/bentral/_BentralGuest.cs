using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral {
    // Namen: Podatki o gostu
    [ComVisible(true)]
    [Guid("232783BA-44DB-4E3A-BFA6-EC08D73995AC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralGuest {
        /// <summary>
        /// Stored as a plain string here. Nothing in this interface derives it.
        /// </summary>
        [DispId(10)]
        string name { set; get; }       // izračunano iz atributa contact/name in contact/title

        [DispId(20)]
        string country { set; get; }    // izpis države gosta

        [DispId(30)]
        string lang { set; get; }       // EN, SL

        /// <summary>
        /// A single phone, unlike Contact, which holds a list of phones.
        /// </summary>
        [DispId(35)]
        BentralPhone phone { set; get; }

        [DispId(40)]
        string email { set; get; }      // gostov EMAIL

        [DispId(50)]
        string note { set; get; }       // opomba k rezervaciji

        /// <summary>
        /// Non-negative counts are expected. Nothing here enforces that.
        /// </summary>
        [DispId(60)]
        int adults { set; get; }        // število odraslih oseb v nastanitveni enoti

        [DispId(70)]
        int children { set; get; }      // število otrok v nastanitveni enoti

        /// <summary>
        /// Get-only, and hidden from COM because List cannot be marshaled.
        /// </summary>
        [ComVisible(false)]
        List<int> childrenAges { get; }

        /// <summary>
        /// Takes no argument, so it clears the ages rather than deleting one.
        /// </summary>
        [DispId(1000)]
        bool DelChildrenAges();      // Delete archive of ChildrenAgess
        [DispId(1010)]
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.SafeArray, SafeArraySubType = System.Runtime.InteropServices.VarEnum.VT_I4)]
        int[] GetChildrenAgesList();            // Get list of archived ChildrenAgess
        [DispId(1020)]
        int GetChildrenAgesListCount();         // Get count of archived ChildrenAgess
        /// <summary>
        /// Returns the age that was added. Presumably one entry per child, which would keep the
        /// count in line with children.
        /// </summary>
        [DispId(1030)]
        int SetChildrenAges(int age);              // Adds new ChildrenAgess row in the archive
    }
}
