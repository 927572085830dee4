/*
 * COM-visible record of a payment's state: the identifiers, currency and amount of
 * EllyPaymentInfoModel plus a transaction identifier, status text, failure reason, an accept-by
 * value, provider, card brand and slip texts.
 */
using System;

namespace si.renvilio.net.utils.ellypos
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("B41DBCD7-D311-45E6-9FDE-B88F87D3B32B")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class EllyPaymentStatusModel : _EllyPaymentStatusModel
    {
        public string paymentIdentifier { get; set; }
        public string terminalIdentifier { get; set; }
        public string referenceNumber { get; set; }
        public string transactionIdentifier { get; set; }

        public string currencyCode { get; set; }
        public string amount { get; set; }

        public string status { get; set; }
        public string failureReason { get; set; }
        /// <summary>
        /// mustAcceptBy is kept as a string rather than a date, so any parsing is left to the
        /// reader.
        /// </summary>
        public string mustAcceptBy { get; set; }

        public string paymentProvider { get; set; }
        public string cardBrand { get; set; }

        /// <summary>
        /// Slip output comes in two sets, original and copy, each as narrow text, wide text and
        /// JSON; all are plain strings with no link between them enforced here.
        /// </summary>
        public string slipOriginalTextNarrow { get; set; }
        public string slipOriginalTextWide { get; set; }
        public string slipOriginalJson { get; set; }

        public string slipCopyTextNarrow { get; set; }
        public string slipCopyTextWide { get; set; }
        public string slipCopyJson { get; set; }
    }
}
