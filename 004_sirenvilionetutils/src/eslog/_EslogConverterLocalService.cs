/*
 * Dispatch interface with one call that takes an eSLOG 2.0 file name and an eSLOG 1.6 file name
 * and returns a success flag.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.eslog
{
    [ComVisible(true)]
    [Guid("EFF55DDB-21C0-4C56-8F59-48C522FB5453")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EslogConverterLocalService
    {
        [DispId(100)]
        bool ESlog20ToESlog16File(string eslog20FileName, string eslog16FileName);
    }
}
