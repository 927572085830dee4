/*
 * Dispatch interface with the fields of a payment request: identifiers, a reference, a currency,
 * an amount and a timeout for that one request.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    [ComVisible(true)]
    [Guid("65EE1DCA-9E18-4364-A70E-35EB90AF38AB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyPaymentInfoModel
    {
        [DispId(10)]
        string paymentIdentifier { get; set; }
        [DispId(20)]
        string terminalIdentifier { get; set; }
        [DispId(30)]
        string referenceNumber { get; set; }
        [DispId(40)]
        string currencyCode { get; set; }
        /// <summary>
        /// amount is a string and not a number, so its format is whatever the caller puts in; the
        /// interface checks nothing.
        /// </summary>
        [DispId(50)]
        string amount { get; set; }
        [DispId(60)]
        int timeoutSeconds { get; set; }
    }
}
