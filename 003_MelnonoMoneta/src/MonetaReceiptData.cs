/*
 * Copies the receipt fields of a transaction into read-only text properties for COM callers.
 * ToString joins them into receipt lines under a Moneta heading.
 */
using System;
using System.Runtime.InteropServices;

namespace MelnonoMoneta
{
    /// <summary>
    /// The lines of a transaction that go on the receipt, all as text.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F6BF9823-3EBC-42A0-B896-19CC84541DEC")]
    public class MonetaReceiptData : IMonetaReceiptData
    {
        /// <summary>
        /// Public parameterless constructor for COM creation; it leaves every property null.
        /// </summary>
        public MonetaReceiptData() {
        }

        internal MonetaReceiptData(MonetaTransaction t) {
            IssuerName = t.Issuer_name;
            // Day, month and year separated by dots, then 24-hour time with seconds.
            LastAccess = t.Last_access.ToString("dd.MM.yyyy HH:mm:ss");
            MpCode = t.Mp_code;
            CardType = t.Card_type;
            Vcn = t.Vcn;
            Tid = t.Tid.ToString();
            AcquirerName = t.Acquirer_name;
            RefId = t.Ref_id;
            Amount = t.Amount;
            // Holds the name of the enum member, not its number.
            Status = t.StatusTransaction.ToString();
        }

        public String IssuerName { get; private set; }
        public String LastAccess { get; private set; }
        public String MpCode { get; private set; }
        public String CardType { get; private set; }
        public String Vcn { get; private set; }
        public String Tid { get; private set; }
        public String AcquirerName { get; private set; }
        public String RefId { get; private set; }
        public String Amount { get; private set; }
        public String Status { get; private set; }

        /// <summary>The receipt text, one "name: value" line each.</summary>
        public override String ToString() {
            // A null property prints as nothing after its label, since concatenation treats null
            // as empty. The lines are joined with the platform's newline.
            return String.Join(Environment.NewLine,
                "Moneta",
                "Amount: " + Amount,
                "Status: " + Status,
                "Time: " + LastAccess,
                "Reference: " + RefId,
                "Issuer: " + IssuerName,
                "Acquirer: " + AcquirerName,
                "Card type: " + CardType,
                "VCN: " + Vcn,
                "MP code: " + MpCode,
                "TID: " + Tid);
        }
    }
}
