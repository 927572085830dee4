/*
 * Dispatch interface for the request that PaymentVoid takes. It carries two identifiers, one
 * marked as the original payment's, and a timeout in seconds.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    [ComVisible(true)]
    [Guid("920E909B-752B-4DB2-8607-2C82C80706E1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyPaymentVoidModel
    {
        [DispId(10)]
        string paymentIdentifier { get; set; }
        [DispId(20)]
        string paymentIdentifierOriginal { get; set; }
        [DispId(30)]
        int timeoutSeconds { get; set; }
    }
}
