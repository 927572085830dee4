/*
 * Carries a from and to pair as plain strings for COM callers, with no parsing, formatting or
 * range checks.
 */
using si.renvilio.net.utils.http;
using si.renvilio.net.utils.json;
using System;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using System.Security.Authentication;

namespace si.renvilio.net.utils.bentral
{
    [ComVisible(true)]
    [Guid("CAF6C588-C16E-4876-95C7-EDCC2DEBA488")]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralTimeFrame: _BentralTimeFrame
    {
        public string from { get; set; }
        public string to { get; set; }
    }
}
