/*
 * Reports the result of ReservationInsert or ReservationUpdate to COM clients through get-only
 * members.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("2F809CDA-8765-4A60-BD7A-2F014ADD6DE3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationSaveResponse
    {
        [DispId(10)]
        bool isSuccess { get; }
        [DispId(20)]
        string errorCode { get; }
        [DispId(30)]
        string errorMessage { get; }
        /// <summary>
        /// Appears here but not on _BentralReservationListResponse.
        /// </summary>
        [DispId(35)]
        string errorContent { get; }
        /// <summary>
        /// A string array, whereas ReservationUpdate and ReservationDelete each take a single
        /// string id.
        /// </summary>
        [DispId(40)]
        string[] reservationId { get; }
    }
}
