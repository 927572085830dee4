/*
 * Declares IDispatch COM interfaces for reservation detail and reservation delete results. Both
 * responses use the shared status layout of read-only isSuccess, errorCode and errorMessage at
 * DispIds 10 to 30, with the payload at 40.
 */
using System;

using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("0E672AA0-B874-47B9-8089-FC87B787B87B")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDetailResponse {

        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        [System.Runtime.InteropServices.DispId(40)]
        BentralReservationDetail data { get; }

    }

    [ComVisible(true)]
    [Guid("1D99B254-81A2-4F33-8013-41431F0D4A16")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDelete {

        /// <summary>
        /// The only member of this interface is a readable and writable string at DispId 10.
        /// </summary>
        [DispId(10)]
        string message { get; set; }

    }

    [ComVisible(true)]
    [Guid("54766E6B-50D0-48CF-A2FA-BEAA436A70FC")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BentralReservationDeleteResponse {

        [DispId(10)]
        bool isSuccess { get; }

        [DispId(20)]
        string errorCode { get; }

        [DispId(30)]
        string errorMessage { get; }

        /// <summary>
        /// The delete response's payload is a plain bool instead of an object, so COM callers
        /// receive it as a VT_BOOL value.
        /// </summary>
        [System.Runtime.InteropServices.DispId(40)]
        bool isDeleted { get; }

    }

}
