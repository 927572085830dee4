/*
 * Dispatch interface for a code/value pair that messageParamaterAdd collects for the message
 * alongside its template.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.email
{
    [ComVisible(true)]
    [Guid("A5AD70B5-C82B-41E5-BF28-1AF847C8C122")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EmailParameterModel
    {
        [DispId(10)]
        string code { get; set; }
        [DispId(20)]
        string value { get; set; }
    }
}
