/*
 * Dispatch interface for the gateway connection settings: a base URL, a timeout and the terminal,
 * ecr and secret values. COM callers that bind late use each DispId number, so keep the numbers
 * stable.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    [ComVisible(true)]
    [Guid("FCFE0909-3F13-45F9-BB9F-07C6EDFB2C8E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyConfigModel
    {
        [DispId(10)]
        string baseUrl { get; set; }
        [DispId(20)]
        int timeoutSeconds { get; set; }
        [DispId(30)]
        string terminalIdentifier { get; set; }
        [DispId(40)]
        string ecrIdentifier { get; set; }
        [DispId(50)]
        string ecrSecret { get; set; }
    }
}
