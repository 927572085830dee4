/*
 * Dispatch interface with one call that goes from an eSLOG 1.6 file to a 2.0 file, the opposite
 * direction to the local service.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.eslog
{
    [ComVisible(true)]
    [Guid("215DA8E0-AF1E-412D-BCE9-5B3E86B46A21")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EslogConverterService
    {
        [DispId(100)]
        bool ConvertESlog16FileTo20File(string eslog16, string eslog20);
    }
}
