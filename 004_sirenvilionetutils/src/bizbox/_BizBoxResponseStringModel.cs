/*
 * Carries a string result together with validity, success and error fields, all read-write for COM
 * clients.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bizbox
{
    [ComVisible(true)]
    [Guid("65EC0B7D-94BB-497F-A56F-8A07D2B4BD4C")]
    [InterfaceType (ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BizBoxResponseStringModel
    {
        [DispId(10)]
        string data { get; set; }
        [DispId(20)]
        bool isInputValid { get; set; }
        [DispId(30)]
        bool success { get; set; }
        [DispId(40)]
        string errorCode { get; set; }
        [DispId(50)]
        string errorMessage { get; set; }
    }
}
