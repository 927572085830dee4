/*
 * Serialises a transaction request into ASCII bytes for the terminal. A fixed-width numeric header
 * comes first, followed by optional fields split by separator character 28. An unset field is left
 * empty but its separator is still written, so every field keeps its position and each message
 * carries exactly 29 separators, the last one trailing. Values are padded but never truncated, and
 * any character outside ASCII becomes '?' through the ASCII encoder.
 */
using System.Linq;
using System.Text;

namespace DradaTec.Ecr
{
    public class EcrMessageSendTransaction
    {
        public int identifier { get; set; } = 0;
        public int terminalId { get; set; } = 0;
        public int sourceId { get; set; } = 0;
        public int sequentialNumber { get; set; } = 0;
        public EcrEnumTransactionType transactionType { get; set; } = EcrEnumTransactionType.SALE;
        public int printerFlag { get; set; } = 0;
        public int cashierId { get; set; } = 0;
        /// <summary>
        /// Nullable fields are omitted when null; the non-nullable ones further down use 0 or null
        /// as their unset value.
        /// </summary>
        public int? transactionNumber { get; set; }
        public int? transactionAmount1 { get; set; }
        public string amountExponent { get; set; }
        public int? amountCurrency { get; set; }
        public string authorizationCode { get; set; }
        public string inputLabel { get; set; }
        public string insurancePolicyNumber { get; set; }
        public string installmentsNumber { get; set; }
        public int? minimumInputLength { get; set; }
        public int? maximumInputLength { get; set; }
        public int? maskInputData { get; set; }
        public EcrEnumLanguage languageId { get; set; }
        public string printData { get; set; }
        public int cashierId2 { get; set; }
        public int transactionAmount2 { get; set; }
        public string payservicesData { get; set; }
        public long transactionActivationCode { get; set; }
        public string instantPaymentReference { get; set; }
        public string qrCodeData { get; set; }
        public EcrEnumProcessingFlag? specificProcessingFlag { get; set; }
        public string transportationSpecificData { get; set; }
        public string transactionId { get; set; }
        public string rrn { get; set; }
        public string creditType { get; set; }
        public string installmentsDelay { get; set; }

        public byte[] GetBytes()
        {
            char GS = (char)28;
            StringBuilder pMessageString = new StringBuilder();
            // Header widths 2+2+2+4+2+1+2 give 15 characters, and sequentialNumber 15 becomes
            // "0015". A value wider than its pad, such as 12345, is written in full and shifts
            // every later position.
            pMessageString.Append(identifier.ToString("D2"));
            pMessageString.Append(terminalId.ToString("D2"));
            pMessageString.Append(sourceId.ToString("D2"));
            pMessageString.Append(sequentialNumber.ToString("D4"));
            pMessageString.Append(((int)transactionType).ToString("D2"));
            pMessageString.Append(printerFlag.ToString("D1"));
            pMessageString.Append(cashierId.ToString("D2"));
            // When set, transactionNumber extends the header by six digits before the first
            // separator.
            if (transactionNumber != null)
            {
                pMessageString.Append(transactionNumber?.ToString("D6"));
            }

            pMessageString.Append(GS);
            if (transactionAmount1 != null)
            {
                // Amounts are whole integers padded to 12 digits, so 1250 becomes "000000001250";
                // the exponent is sent separately in amountExponent.
                pMessageString.Append(transactionAmount1?.ToString("D12"));
            }

            // Two separators in a row leave an empty field between them that this class never
            // fills.
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            if (amountExponent != null)
                pMessageString.Append(amountExponent);
            pMessageString.Append(GS);
            if (amountCurrency != null)
            {
                pMessageString.Append(amountCurrency?.ToString("D3"));
            }

            // Four separators here leave three fields that are always empty.
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            if (authorizationCode != null)
                pMessageString.Append(authorizationCode);
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            pMessageString.Append(GS);
            if (inputLabel != null)
                pMessageString.Append(inputLabel);
            pMessageString.Append(GS);
            if (insurancePolicyNumber != null)
                pMessageString.Append(insurancePolicyNumber);
            pMessageString.Append(GS);
            if (installmentsNumber != null)
                pMessageString.Append(installmentsNumber);
            pMessageString.Append(GS);
            // Minimum length, maximum length and mask flag share one field with no separator
            // between them, so 4, 12 and 1 give "04121"; leaving an earlier one null shifts the
            // later digits left.
            if (minimumInputLength != null)
            {
                pMessageString.Append(minimumInputLength?.ToString("D2"));
            }

            if (maximumInputLength != null)
            {
                pMessageString.Append(maximumInputLength?.ToString("D2"));
            }

            if (maskInputData != null)
            {
                pMessageString.Append(maskInputData?.ToString("D1"));
            }

            pMessageString.Append(GS);
            // A language of enum value 0 is treated as unset and leaves the field empty.
            if ((int)languageId != 0)
                pMessageString.Append(((int)languageId).ToString("D2"));
            pMessageString.Append(GS);
            if (printData != null)
                pMessageString.Append(printData + (char)13 + (char)12);
            pMessageString.Append(GS);
            // cashierId2, transactionAmount2 and transactionActivationCode use 0 as unset, so a
            // real value of 0 cannot be sent; set values are padded to 10, 12 and 16 digits.
            if (cashierId2 != 0)
                pMessageString.Append(cashierId2.ToString("D10"));
            pMessageString.Append(GS);
            if (transactionAmount2 != 0)
                pMessageString.Append(transactionAmount2.ToString("D12"));
            pMessageString.Append(GS);
            if (payservicesData != null)
                pMessageString.Append(payservicesData);
            pMessageString.Append(GS);
            if (transactionActivationCode != 0)
                pMessageString.Append(transactionActivationCode.ToString("D16"));
            pMessageString.Append(GS);
            if (instantPaymentReference != null)
                pMessageString.Append(instantPaymentReference);
            pMessageString.Append(GS);
            if (qrCodeData != null)
                pMessageString.Append(qrCodeData);
            pMessageString.Append(GS);
            // The processing flag is written as its two-digit enum value.
            if (specificProcessingFlag != null)
                pMessageString.Append(((int)specificProcessingFlag).ToString("D2"));
            pMessageString.Append(GS);
            if (transportationSpecificData != null)
                pMessageString.Append(transportationSpecificData);
            pMessageString.Append(GS);
            if (transactionId != null)
                pMessageString.Append(transactionId);
            pMessageString.Append(GS);
            if (rrn != null)
                pMessageString.Append(rrn);
            pMessageString.Append(GS);
            if (creditType != null)
                pMessageString.Append(creditType);
            pMessageString.Append(GS);
            if (installmentsDelay != null)
                pMessageString.Append(installmentsDelay);
            // The final separator closes the last field, so the text always ends with separator
            // 28.
            pMessageString.Append(GS);
            return Encoding.ASCII.GetBytes(pMessageString.ToString());
        }

    }
}
