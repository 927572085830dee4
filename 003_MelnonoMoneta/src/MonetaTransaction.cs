/*
 * Holds one payment's details as COM-visible data. The internal constructor copies a service
 * TransactionDetailsWs through Fill and then adds the MPO string. Fill can also be called again to
 * refresh an existing object. Setters are internal, so outside callers, COM clients included, can
 * only read the values, get the status as a number or the id as text, and build receipt data from
 * the current state.
 */
using System;
using System.Runtime.InteropServices;
using MelnonoMoneta.MonetaSoapServiceProduction;

namespace MelnonoMoneta
{
    /// <summary>
    /// One Moneta payment, as the service reports it and the database keeps it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F8F2DFFA-D3E0-4CA4-ABEF-9BB7D912726F")]
    public class MonetaTransaction : IMonetaTransaction
    {
        /// <summary>The state of the payment; GetStatusInt gives its number.</summary>
        public enum Status { Pending = 0, Paid = 1, Cancelled = 2 }

        /// <summary>
        /// COM clients need a public parameterless constructor to create the object; every property
        /// then keeps its default until assembly code sets it.
        /// </summary>
        public MonetaTransaction() {
        }

        /// <summary>
        /// Id and MelnonoStevilkaRacuna are left at their defaults, 0 and null.
        /// </summary>
        internal MonetaTransaction(TransactionDetailsWs details, String mpo) {
            Fill(details);
            MPO = mpo;
        }

        /// <summary>Takes over what the service reports; Id, MPO and the invoice number stay.</summary>
        internal void Fill(TransactionDetailsWs d) {
            TransactionId = d.transactionId;
            // A status number outside 0 to 2 is kept as an unnamed enum value, because the cast
            // does not check the range.
            StatusTransaction = (Status)d.status;
            Token = d.token;
            TokenId = d.tokenId;
            Amount = d.amount;
            Ref_id = d.refId;
            Vcn = d.vcn;
            Mp_code = d.mpCode;
            Card_type = d.cardType;
            Serial_number = d.serialNumber;
            Last_access = d.lastAccess;
            Issuer_name = d.issuerName;
            Acquirer_name = d.acquirerName;
            Tid = d.tid;
            Tax_number = d.taxNumber;
            Loyalty_program_id = d.loyaltyProgramId;
            Error_code = d.errorCode;
            Error_description = d.errorDescription;
        }

        /// <summary>
        /// A new receipt object is built on each call from whatever this transaction holds at that
        /// moment.
        /// </summary>
        public MonetaReceiptData ReceiptData() {
            return new MonetaReceiptData(this);
        }

        public int Id { get; internal set; }
        public Guid TransactionId { get; internal set; }
        public Status StatusTransaction { get; internal set; }
        public String Token { get; internal set; }
        public String TokenId { get; internal set; }
        public String Amount { get; internal set; }
        public String Ref_id { get; internal set; }
        public String Vcn { get; internal set; }
        public String Mp_code { get; internal set; }
        public String Card_type { get; internal set; }
        public int Serial_number { get; internal set; }
        public DateTime Last_access { get; internal set; }
        public String Issuer_name { get; internal set; }
        public String Acquirer_name { get; internal set; }
        public int Tid { get; internal set; }
        public String Tax_number { get; internal set; }
        public String Loyalty_program_id { get; internal set; }
        public String MPO { get; internal set; }
        public int Error_code { get; internal set; }
        public String Error_description { get; internal set; }
        public String MelnonoStevilkaRacuna { get; internal set; }

        /// <summary>
        /// The enum numbers are the ones fixed in Status, so Paid gives 1.
        /// </summary>
        public int GetStatusInt() {
            return (int)StatusTransaction;
        }

        /// <summary>
        /// Uses the Guid's default format of 32 hex digits in hyphenated groups.
        /// </summary>
        public String TransactionIdAsString() {
            return TransactionId.ToString();
        }
    }
}
