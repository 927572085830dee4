/*
 * The dispatch interface of EcrPublicTransactionMessage, a sale or refund request and its result.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("7646915F-2FBA-4CCE-A580-73DDBDDE304C")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _EcrPublicTransactionMessage
    {
        /// <summary>
        /// amount is an int, so it holds no fraction; any scaling into minor units is up to the
        /// code that fills it.
        /// </summary>
        [DispId(10)]
        int amount { get; set; }
        /// <summary>
        /// isSale and isRefund are independent flags that correspond to the SALE and REFUND
        /// transaction types, and the interface does not stop both being set.
        /// </summary>
        [DispId(20)]
        bool isSale { get; set; }
        [DispId(30)]
        bool isRefund { get; set; }
        [DispId(40)]
        bool printReceip { get; set; }
        [DispId(50)]
        bool isSuccessfull { get; set; }
        [DispId(60)]
        string status { get; set; }
        /// <summary>
        /// The date, time, state and number of the transaction are all strings, not date or numeric
        /// types.
        /// </summary>
        [DispId(70)]
        string transactionDate { get; set; }
        [DispId(80)]
        string transactionTime { get; set; }
        [DispId(90)]
        string transactionState { get; set; }
        [DispId(100)]
        string transactionNumber { get; set; }
        /// <summary>
        /// The card source, type and number are likewise plain strings.
        /// </summary>
        [DispId(110)]
        string cardSource { get; set; }
        [DispId(120)]
        string cardType { get; set; }
        [DispId(130)]
        string cardNumber { get; set; }
    }
}
