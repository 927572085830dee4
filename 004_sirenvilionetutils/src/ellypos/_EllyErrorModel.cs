/*
 * Dispatch interface for the error record that _EllyService exposes as lastError. It holds a flag,
 * a numeric code, a description and the HTTP content text.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    [ComVisible(true)]
    [Guid("C87AB82A-E1E6-46BE-846B-840EE686C0B5")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyErrorModel
    {
        [DispId(10)]
        bool isError { get; set; }
        [DispId(20)]
        int errorCode { get; set; }
        [DispId(30)]
        string errorDescription { get; set; }
        [DispId(40)]
        string errorHttpContent { get; set; }
    }
}
