/*
 * COM-visible record of a payment request holding payment, terminal and reference identifiers, a
 * currency code, an amount and a timeout in seconds.
 */
using System;

namespace si.renvilio.net.utils.ellypos
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("0BB1B6D4-579B-4C91-A226-8C1C7F997759")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EllyPaymentInfoModel : _EllyPaymentInfoModel
    {
        public string paymentIdentifier { get; set; }
        public string terminalIdentifier { get; set; }
        public string referenceNumber { get; set; }

        public string currencyCode { get; set; }
        /// <summary>
        /// The amount is held as a string, so its format is whatever the caller sets; no parsing
        /// happens here.
        /// </summary>
        public string amount { get; set; }

        public int timeoutSeconds { get; set; }
    }
}
