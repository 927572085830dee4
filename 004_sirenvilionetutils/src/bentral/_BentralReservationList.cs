/*
 * Holds a page of reservation list entries for COM clients. The entries sit in a generic list that
 * COM cannot see, so clients reach them through the Del, Get and Set methods.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("3531F5C7-529A-4089-A414-BBC7C8BB311C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationList
    {
        [DispId(10)]
        int size { get; set; }
        /// <summary>
        /// Hidden from COM because a generic List cannot cross IDispatch, so DelData, GetDataList,
        /// GetDataCount and SetData are the COM route to this list.
        /// </summary>
        [ComVisible(false)]
        List<BentralReservationListData> data { get; set; }
        [DispId(1000)]
        bool DelData(BentralReservationListData dataData);
        [DispId(1010)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_DISPATCH)]
        BentralReservationListData[] GetDataList();
        [DispId(1020)]
        int GetDataCount();
        [DispId(1030)]
        BentralReservationListData SetData(BentralReservationListData dataData);
    }
}
