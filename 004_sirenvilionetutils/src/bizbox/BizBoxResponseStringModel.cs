/*
 * Result of a BizBox call. data carries the transformed text or the error content, success and
 * errorCode carry the HTTP outcome, and isInputValid is false when validation stopped the request
 * first. All properties start null or false.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bizbox
{
    [Guid("AA940EF8-1653-4715-B866-819C4E7FA083")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BizBoxResponseStringModel : _BizBoxResponseStringModel
    {
        public BizBoxResponseStringModel()
        {

        }

        public string data { get; set; }
        public bool isInputValid { get; set; }
        public bool success { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
    }
}
