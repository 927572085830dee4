/*
 * Reports a deletion result. With no initializers, both flags start false and errorCode and
 * errorMessage start null.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    [Guid("D3031E61-4198-49EB-BABD-3FE2BD61478A")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralReservationDeleteResponse : _BentralReservationDeleteResponse
    {
        public bool isSuccess { get; set; }
        public string errorCode { get; set; }
        public string errorMessage { get; set; }
        public bool isDeleted { get; set; }
    }
}
