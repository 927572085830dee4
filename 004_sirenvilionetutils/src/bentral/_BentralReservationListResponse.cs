/*
 * Returns the outcome of ReservationListGet to COM clients. Every member is get-only, so clients
 * can read it but cannot change it.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("C60DE74C-F286-460C-BF46-98DF1ADE817E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationListResponse
    {
        [DispId(10)]
        bool isSuccess { get; }
        [DispId(20)]
        string errorCode { get; }
        [DispId(30)]
        string errorMessage { get; }
        /// <summary>
        /// Typed as the concrete BentralReservationList class, whose entries are read through its
        /// GetDataList method.
        /// </summary>
        [DispId(40)]
        BentralReservationList data { get; }
    }
}
