/*
 * COM-visible error record with an isError flag, an integer code, a description and raw HTTP
 * content text; plain setters mean nothing here keeps these fields consistent with each other.
 */
using System;

namespace si.renvilio.net.utils.ellypos
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("CD062647-74CB-4A07-A746-184BB4DE1245")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EllyErrorModel : _EllyErrorModel
    {
        public bool isError { get; set; }
        public int errorCode { get; set; }
        public string errorDescription { get; set; }
        public string errorHttpContent { get; set; }
    }
}
