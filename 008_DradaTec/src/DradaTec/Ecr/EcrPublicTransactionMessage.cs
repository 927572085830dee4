/*
 * COM-visible record that carries a sale or refund request into the service and is filled from a
 * terminal transaction reply when handed back.
 */
using System.Runtime.InteropServices;

namespace DradaTec.Ecr
{
    [ComVisible(true)]
    [Guid("92640F13-C800-4817-817F-8057A75FF30B")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EcrPublicTransactionMessage : _EcrPublicTransactionMessage
    {
        /// <summary>
        /// Passed to the terminal unchanged, with exponent +0.
        /// </summary>
        public int amount { get; set; }
        public bool isSale { get; set; }
        public bool isRefund { get; set; }
        /// <summary>
        /// Sent as printerFlag 1 when true, 0 otherwise.
        /// </summary>
        public bool printReceip { get; set; }
        public bool isSuccessfull { get; set; }
        public string status { get; set; }
        public string transactionDate { get; set; }
        public string transactionTime { get; set; }
        public string transactionState { get; set; }
        public string transactionNumber { get; set; }
        public string cardSource { get; set; }
        public string cardType { get; set; }
        public string cardNumber { get; set; }
    }
}
