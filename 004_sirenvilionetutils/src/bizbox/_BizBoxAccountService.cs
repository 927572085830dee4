/*
 * Exposes a BizBox login call to COM. BaseUrl is settable, and the test and production URLs are
 * get-only.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bizbox
{
    [ComVisible(true)]
    [Guid("7E46489A-B76C-4D27-9D93-3E96D0AFE325")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _BizBoxAccountService
    {
        [DispId(10)]
        string BaseUrl { get; set; }

        [DispId(100)]
        BizBoxResponseStringModel Login(string userName, string password);

        /// <summary>
        /// Get-only, so clients can read it but not change it, and kept in the 5000 range apart
        /// from Login.
        /// </summary>
        [DispId(5000)]
        string BizBoxUrlTest { get; }
        [DispId(5010)]
        string BizBoxUrlProd { get; }
    }
}
