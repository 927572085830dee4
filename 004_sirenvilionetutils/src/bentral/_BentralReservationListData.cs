/*
 * Describes one reservation in a list result. It holds scalar fields, nested BentralIdName and
 * BentralGuest objects, and a unit list that is hidden from COM. Clients reach that list through
 * the Unit methods at DispIds 1100 to 1130.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("781F2F1F-9272-48E3-A2D6-21E748048489")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationListData
    {
        [DispId(10)]
        string id { get; set; }
        /// <summary>
        /// Typed as the concrete BentralIdName class rather than an interface, so COM clients get
        /// that class's own dispatch members.
        /// </summary>
        [DispId(14)]
        BentralIdName source { get; set; }
        [DispId(16)]
        BentralIdName property { get; set; }
        [DispId(20)]
        String status { get; set; }
        [DispId(30)]
        String arrival { get; set;}
        [DispId(40)]
        String departure { get; set; }
        [DispId(45)]
        BentralGuest guest { get; set; }
        /// <summary>
        /// Not visible to COM because generic lists cannot be marshalled through IDispatch, so the
        /// four Unit methods below stand in for it.
        /// </summary>
        [ComVisible(false)]
        List<BentralReservationListDataUnit> units { get; set; }
        [DispId(50)]
        String created { get; set; }
        [DispId(60)]
        String updated { get; set; }

        [DispId(1100)]
        bool DelUnit(BentralReservationListDataUnit unitData);

        [DispId(1110)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationListDataUnit[] GetUnitList();

        [DispId(1120)]
        int GetUnitCount();

        [DispId(1130)]
        BentralReservationListDataUnit SetUnit(BentralReservationListDataUnit unitData);
    }
}
