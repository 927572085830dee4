/*
 * Dispatch interface for the reported state of a payment. It echoes the request's identifiers and
 * adds a transaction id, a status and failure text, provider and card details, and the receipt
 * slip. The slip comes both as original and as copy, each in narrow text, wide text and JSON.
 */
using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos
{
    [ComVisible(true)]
    [Guid("4FE6A497-06DC-4873-B590-D7EFCE482EB6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EllyPaymentStatusModel
    {
        [DispId(10)]
        string paymentIdentifier { get; set; }
        [DispId(20)]
        string terminalIdentifier { get; set; }
        [DispId(30)]
        string referenceNumber { get; set; }
        [DispId(40)]
        string transactionIdentifier { get; set; }
        [DispId(50)]
        string currencyCode { get; set; }
        [DispId(60)]
        string amount { get; set; }
        [DispId(70)]
        string status { get; set; }
        [DispId(80)]
        string failureReason { get; set; }
        /// <summary>
        /// mustAcceptBy is a plain string, so no date type or format is enforced here.
        /// </summary>
        [DispId(90)]
        string mustAcceptBy { get; set; }
        [DispId(100)]
        string paymentProvider { get; set; }
        [DispId(110)]
        string cardBrand { get; set; }
        /// <summary>
        /// The six slip members pair original and copy with three forms each. DispIds 120–140 cover
        /// the original and 150–170 the copy, in the same narrow, wide, JSON order.
        /// </summary>
        [DispId(120)]
        string slipOriginalTextNarrow { get; set; }
        [DispId(130)]
        string slipOriginalTextWide { get; set; }
        [DispId(140)]
        string slipOriginalJson { get; set; }
        [DispId(150)]
        string slipCopyTextNarrow { get; set; }
        [DispId(160)]
        string slipCopyTextWide { get; set; }
        [DispId(170)]
        string slipCopyJson { get; set; }
    }
}
