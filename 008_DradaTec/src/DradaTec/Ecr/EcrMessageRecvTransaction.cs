/*
 * Decodes one transaction reply from the terminal into an object with a property per reply field.
 * Parse walks a single offset through the byte array: it reads ten fixed-width header fields back
 * to back, then alternates between reading a field with parseArray and stepping one byte over the
 * 0x1C separator that follows it. Because parseArray stops before a separator and reports how many
 * bytes it took, a field may be shorter than its width, or empty, without throwing the offsets
 * off. Two optional groups are read only when parseNextFieldSeparator shows that the field at the
 * offset is not empty.
 */
using System;
using System.Text;

namespace DradaTec.Ecr
{
    public class EcrMessageRecvTransaction
    {
        /// <summary>
        /// Byte value 0x1C, the ASCII file separator that closes each variable field; both helpers
        /// below compare raw bytes against it.
        /// </summary>
        private const char _fieldSeparator = '\x1C';
        public int identifier { get; set; } = 0;
        public int terminalId { get; set; } = 0;
        public int sourceId { get; set; } = 0;
        public int sequentialNumber { get; set; } = 0;
        public int transactionType { get; set; } = 0;
        /// <summary>
        /// Parse always overwrites this from the header, so the ERROR_IN_REQUEST default is only
        /// seen on instances not built by Parse.
        /// </summary>
        public EcrEnumTransactionFlag transactionFlag { get; set; } = EcrEnumTransactionFlag.ERROR_IN_REQUEST;
        public int transactionNumber { get; set; } = 0;
        public int batchNumber { get; set; } = 0;
        public string transactionDate { get; set; }
        public string transactionTime { get; set; }
        /// <summary>
        /// Filled from a field of up to 12 digits; int.Parse throws OverflowException for values
        /// above 2147483647, and an empty field leaves it at 0.
        /// </summary>
        public int transactionAmount1 { get; set; }
        public string amountExponent { get; set; }
        public int amountCurrency { get; set; }
        public string cardDataSource { get; set; }
        public string cardNumber { get; set; }
        public string expirationDate { get; set; }
        public string authorizationCode { get; set; }
        public string tidNumber { get; set; }
        public string midNumber { get; set; }
        public string companyName { get; set; }
        public string displayMessage { get; set; }
        public string inputData { get; set; }
        public string emvData { get; set; }
        public int signatureLinePrintFlag { get; set; }
        public string acquirerName { get; set; }
        public int debitTransactionCount { get; set; }
        public long debitTransactionAmount { get; set; }
        public int refundTransactionCount { get; set; }
        public long refundTransactionAmount { get; set; }
        public int moreMessagesFlag { get; set; }
        public int installmentsNumber { get; set; }
        public string fullResponseCode { get; set; }
        public string transactionStatus { get; set; }
        public string spdhTerminalTotals { get; set; }
        public string spdhHostTotals { get; set; }
        public string pinBlock { get; set; }
        public string cardholderName { get; set; }
        public string rrn { get; set; }
        public int pinFlag { get; set; }
        public string transactionAmount2 { get; set; }
        public string payservicesData { get; set; }
        public string availableBalance { get; set; }
        public string offlineCryptogram { get; set; }
        public string loyaltyData { get; set; }
        public string formattedTextToPrint { get; set; }
        public string dccNumber { get; set; }
        public string dccProvider { get; set; }
        public string dccExchangeRate { get; set; }
        public string dccExchangeRateDate { get; set; }
        public string dccMarkUpPercent { get; set; }
        public string dccAmount { get; set; }
        public string dccDisclaimer { get; set; }
        public string dccStatus { get; set; }
        public string dccCurrencySymbol { get; set; }
        public string instantPaymentReference { get; set; }
        public string personalCardData { get; set; }
        /// <summary>
        /// Nullable so that an empty Mifare type field stays null instead of reading as 0.
        /// </summary>
        public int? mifareCardType { get; set; }
        public string mifareCardUID { get; set; }
        public string f4gCode { get; set; }
        public string transportationSpecificData { get; set; }
        public string acquirerId { get; set; }
        public string transactionId { get; set; }
        public string creditType { get; set; }
        public string installmentsDelay { get; set; }
        public string spdhSequenceNumber { get; set; }

        /// <summary>
        /// Expects data to start with the identifier at index 0. int.Parse throws FormatException
        /// when a header field, or a numeric field inside the acquirer group, is empty or not
        /// numeric. Running out of data is not an error: parseArray then returns an empty string,
        /// so missing trailing fields become empty strings and guarded numbers keep their defaults.
        /// </summary>
        public static EcrMessageRecvTransaction Parse(byte[] data)
        {
            // #1 TYPE = '00'
            int offset = 0;
            string temp;
            int readBytes;
            bool foundSeparator;
            EcrMessageRecvTransaction trx = new EcrMessageRecvTransaction();

            /** #3 Parsing identifier **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // The ten header fields have no separators between them, so with full widths the
            // identifier takes bytes 0-1, terminal id 2-3, source id 4-5, sequential number 6-9,
            // type 10-11, flag 12-13, transaction number 14-19, batch 20-23, date 24-29 and time
            // 30-35.
            trx.identifier = int.Parse(temp);
            // offset moves by the bytes actually read, not by the nominal width, so a value cut
            // short by a separator leaves offset on that separator.
            offset += readBytes;

            /** #4 Parsing terminal id **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            trx.terminalId = int.Parse(temp);
            offset += readBytes;

            /** #5 Parsing source id **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            trx.sourceId = int.Parse(temp);
            offset += readBytes;

            /** #6 Parsing sequential number **/
            parseArray(data, offset, 4, true, out temp, out readBytes, out foundSeparator);
            trx.sequentialNumber = int.Parse(temp);
            offset += readBytes;

            /** #7 Parsing transaction type **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            trx.transactionType = int.Parse(temp);
            offset += readBytes;

            /** #8 Parsing transaction flag **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // The parsed number is cast to the enum without checking that it names a defined
            // member.
            trx.transactionFlag = (EcrEnumTransactionFlag)int.Parse(temp);
            offset += readBytes;

            /** #9 Parsing transaction number **/
            parseArray(data, offset, 6, true, out temp, out readBytes, out foundSeparator);
            // Six-digit field stored as an int; EcrPublicService turns it back into a string, so
            // any leading zeros here are lost.
            trx.transactionNumber = int.Parse(temp);
            offset += readBytes;

            /** #10 Parsing batch number **/
            parseArray(data, offset, 4, true, out temp, out readBytes, out foundSeparator);
            trx.batchNumber = int.Parse(temp);
            offset += readBytes;

            /** #11 Parsing transaction date **/
            parseArray(data, offset, 6, true, out temp, out readBytes, out foundSeparator);
            // Date and time are kept as the raw six characters; no format check is made.
            trx.transactionDate = temp;
            offset += readBytes;

            /** #12 Parsing transaction time **/
            parseArray(data, offset, 6, true, out temp, out readBytes, out foundSeparator);
            trx.transactionTime = temp;
            // With full-width header fields offset is now 36, and the byte skipped next is the
            // separator after the time.
            offset += readBytes;

            /** #13 Parsing separator **/
            offset += 1;

            /** #14 Parsing transaction amount 1 **/
            parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
            // From here each field is optional: when the separator sits right at offset,
            // parseArray returns an empty string with readBytes 0, and the one-byte skip that
            // follows consumes that separator. The guard keeps the amount at 0 instead of passing
            // an empty string to int.Parse.
            if (!String.IsNullOrEmpty(temp))
                trx.transactionAmount1 = int.Parse(temp);
            offset += readBytes;

            /** #15,16 Parsing separator x2 **//** #17 Ignoring mess field transactionType 2 **/
            offset += 1 + 1;

            /** #18 Parsing amount exponent **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // The two bytes skipped before this are the separator after amount 1 and the one
            // closing the ignored second transaction type, which is therefore taken as empty; any
            // bytes in it would shift every later field.
            trx.amountExponent = temp;
            offset += readBytes;

            /** #19 Parsing separator **/
            offset += 1;

            /** #20 Parsing amount currency **/
            parseArray(data, offset, 3, true, out temp, out readBytes, out foundSeparator);
            // Up to three digits; an empty field leaves amountCurrency at 0.
            if (!String.IsNullOrEmpty(temp))
                trx.amountCurrency = int.Parse(temp);
            offset += readBytes;

            /** #21 Parsing separator **/
            offset += 1;

            /** #22 Parsing card data source **/
            parseArray(data, offset, 1, true, out temp, out readBytes, out foundSeparator);
            // A one-byte code kept as text; EcrPublicService passes it on as cardSource.
            trx.cardDataSource = temp;
            offset += readBytes;

            /** #23 Parsing separator **/
            offset += 1;

            /** #24 Parsing card number **/
            parseArray(data, offset, 19, true, out temp, out readBytes, out foundSeparator);
            // Read as text up to 19 bytes, so leading zeros and any non-digit bytes are kept as
            // sent.
            trx.cardNumber = temp;
            offset += readBytes;

            /** #25 Parsing separator **/
            offset += 1;

            /** #26 Parsing expiration date **/
            parseArray(data, offset, 4, true, out temp, out readBytes, out foundSeparator);
            // Each width here is a hard cap: if a field held more bytes than its width, reading
            // would stop inside it, the one-byte skip would land on field data, and every later
            // field would be read from the wrong place.
            trx.expirationDate = temp;
            offset += readBytes;

            /** #27 Parsing separator x3 **//** #28 Ignoring CVV2 **//** #29 Ignoring mess field filler2 **/
            offset += 1 + 1 + 1;

            /** #30 Parsing authorization code **/
            parseArray(data, offset, 6, true, out temp, out readBytes, out foundSeparator);
            // Three bytes were skipped before this: the separator after the expiry date and the
            // separators of the ignored CVV2 and filler2 fields, which are taken as empty.
            trx.authorizationCode = temp;
            offset += readBytes;

            /** #31 Parsing separator **/
            offset += 1;

            /** #32 Parsing TID number **/
            parseArray(data, offset, 8, true, out temp, out readBytes, out foundSeparator);
            // TID and MID are kept as text of up to 8 and 15 bytes.
            trx.tidNumber = temp;
            offset += readBytes;

            /** #33 Parsing separator **/
            offset += 1;

            /** #34 Parsing MID number **/
            parseArray(data, offset, 15, true, out temp, out readBytes, out foundSeparator);
            trx.midNumber = temp;
            offset += readBytes;

            /** #35 Parsing separator **/
            offset += 1;

            /** #36 Parsing company name **/
            parseArray(data, offset, 16, true, out temp, out readBytes, out foundSeparator);
            trx.companyName = temp;
            offset += readBytes;

            /** #37-#42 Parsing separator x6 **/
            offset += 1 + 1 + 1 + 1 + 1 + 1;

            /** #43 Ignoring language barrier ID **/
            offset += 1;

            /** #44 Parsing display message **/
            parseArray(data, offset, 25, true, out temp, out readBytes, out foundSeparator);
            // Seven bytes were skipped before this: six separators, with the fields between them
            // taken as empty, and a one-byte language ID.
            trx.displayMessage = temp;
            offset += readBytes;

            /** #45,46 Separator x2 **/
            offset += 1 + 1;

            /** #47 Parsing input data **/
            parseArray(data, offset, 20, true, out temp, out readBytes, out foundSeparator);
            trx.inputData = temp;
            offset += readBytes;

            /** #48 Separator **/
            offset += 1;

            /** #49 Parsing EMV data **/
            parseArray(data, offset, 500, true, out temp, out readBytes, out foundSeparator);
            // Each byte becomes one char through a plain cast, so bytes above 0x7F map into the
            // Latin-1 range rather than being decoded.
            trx.emvData = temp;
            offset += readBytes;

            /** #50 Separator **/
            offset += 1;

            /** #51 Parsing signature line print flag **/
            parseArray(data, offset, 1, true, out temp, out readBytes, out foundSeparator);
            // Single-digit flag; an empty field leaves it at 0.
            if (!String.IsNullOrEmpty(temp))
                trx.signatureLinePrintFlag = int.Parse(temp);
            offset += readBytes;

            /** #52 Separator **/
            offset += 1;

            /** #53 Parsing acquirer-related information **/
            if (parseNextFieldSeparator(data, offset) > 1)
            {
                /** #54 Parsing acquirer name **/
                parseArray(data, offset, 10, false, out temp, out readBytes, out foundSeparator);
                // This group is entered only when parseNextFieldSeparator returns more than 1,
                // meaning at least one byte precedes the next separator; a separator right at
                // offset returns 1 and the whole group is skipped. Its five subfields are read
                // back to back with no separator stepped over between them, so the counts line up
                // only when the name fills its ten bytes.
                trx.acquirerName = temp;
                offset += readBytes;

                /** #55 Parsing debit transaction count **/
                parseArray(data, offset, 4, true, out temp, out readBytes, out foundSeparator);
                // Unlike the fields outside this group, these counts and amounts have no
                // empty-string guard, so each must be numeric or the parse throws; the 12-digit
                // amounts are read as long, which holds all twelve digits.
                trx.debitTransactionCount = int.Parse(temp);
                offset += readBytes;

                /** #56 Parsing debit transaction amount **/
                parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
                trx.debitTransactionAmount = long.Parse(temp);
                offset += readBytes;

                /** #57 Parsing refund transaction count **/
                parseArray(data, offset, 4, true, out temp, out readBytes, out foundSeparator);
                trx.refundTransactionCount = int.Parse(temp);
                offset += readBytes;

                /** #58 Parsing refund transaction amount **/
                parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
                trx.refundTransactionAmount = long.Parse(temp);
                offset += readBytes;
            }

            /** #59 Separator **/
            offset += 1;

            /** #60 Parsing receipt message flag **/
            parseArray(data, offset, 1, true, out temp, out readBytes, out foundSeparator);
            if (!String.IsNullOrEmpty(temp))
                trx.moreMessagesFlag = int.Parse(temp);
            offset += readBytes;

            /** #61 Separator **/
            offset += 1;

            /** #62 Parsing number of installments **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // Up to two digits; an empty field leaves installmentsNumber at 0.
            if (!String.IsNullOrEmpty(temp))
                trx.installmentsNumber = int.Parse(temp);
            offset += readBytes;

            /** #63 Separator **/
            offset += 1;

            /** #64 Parsing full response code **/
            parseArray(data, offset, 6, true, out temp, out readBytes, out foundSeparator);
            trx.fullResponseCode = temp;
            offset += readBytes;

            /** #65 Separator **/
            offset += 1;

            /** #66 Parsing transaction status **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // Kept as text; EcrPublicService copies it into both status and transactionState.
            trx.transactionStatus = temp;
            offset += readBytes;

            /** #67 Separator **/
            offset += 1;

            /** #68 Parsing SPDH terminal totals **/
            parseArray(data, offset, 69, true, out temp, out readBytes, out foundSeparator);
            // Terminal and host totals are each kept as one string of up to 69 bytes; nothing
            // splits them here.
            trx.spdhTerminalTotals = temp;
            offset += readBytes;

            /** #69 Separator **/
            offset += 1;

            /** #70 Parsing SPDH host totals **/
            parseArray(data, offset, 69, true, out temp, out readBytes, out foundSeparator);
            trx.spdhHostTotals = temp;
            offset += readBytes;

            /** #71 Separator **/
            offset += 1;

            /** #72 Parsing PIN block **/
            parseArray(data, offset, 16, true, out temp, out readBytes, out foundSeparator);
            trx.pinBlock = temp;
            offset += readBytes;

            /** #73 Separator **/
            offset += 1;

            /** #74 Parsing cardholder name **/
            parseArray(data, offset, 26, true, out temp, out readBytes, out foundSeparator);
            trx.cardholderName = temp;
            offset += readBytes;

            /** #75 Separator **/
            offset += 1;

            /** #76 Parsing retrieval reference number **/
            parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
            trx.rrn = temp;
            offset += readBytes;

            /** #77 Separator **/
            offset += 1;

            /** #78 Parsing PIN verification flag **/
            parseArray(data, offset, 1, true, out temp, out readBytes, out foundSeparator);
            // Parsed only when present; an empty field leaves pinFlag at 0.
            if (!String.IsNullOrEmpty(temp))
                trx.pinFlag = int.Parse(temp);
            offset += readBytes;

            /** #79 Separator **/
            offset += 1;

            /** #80 Parsing 2nd transaction amount **/
            parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
            // Unlike transactionAmount1 this second amount stays a string, so it is never parsed
            // or range-checked.
            trx.transactionAmount2 = temp;
            offset += readBytes;

            /** #81 Separator **/
            offset += 1;

            /** #82 Parsing pay services data **/
            parseArray(data, offset, 600, true, out temp, out readBytes, out foundSeparator);
            // The large limits on this and later free-form fields (600, 1000, 800, 5000) only
            // matter when a field reaches them, since reading stops at the separator first.
            trx.payservicesData = temp;
            offset += readBytes;

            /** #83 Separator **/
            offset += 1;

            /** #84 Parsing available balance **/
            parseArray(data, offset, 41, true, out temp, out readBytes, out foundSeparator);
            trx.availableBalance = temp;
            offset += readBytes;

            /** #85 Separator **/
            offset += 1;

            /** #86 Parsing offline cryptogram **/
            parseArray(data, offset, 32, true, out temp, out readBytes, out foundSeparator);
            trx.offlineCryptogram = temp;
            offset += readBytes;

            /** #87 Separator **/
            offset += 1;

            /** #88 Parsing loyalty data(TLE709x) **/
            parseArray(data, offset, 1000, true, out temp, out readBytes, out foundSeparator);
            trx.loyaltyData = temp;
            offset += readBytes;

            /** #89 Separator **/
            offset += 1;

            /** #90 Parsing formatted text to print **/
            parseArray(data, offset, 800, true, out temp, out readBytes, out foundSeparator);
            trx.formattedTextToPrint = temp;
            offset += readBytes;

            /** #91 Separator **/
            offset += 1;

            /** #92 Parsing DCC number **/
            parseArray(data, offset, 16, true, out temp, out readBytes, out foundSeparator);
            // The DCC fields that follow are all kept as text, including rate, mark-up and amount,
            // so no numeric conversion happens here.
            trx.dccNumber = temp;
            offset += readBytes;

            /** #93 Separator **/
            offset += 1;

            /** #94 Parsing DCC provider name **/
            parseArray(data, offset, 30, true, out temp, out readBytes, out foundSeparator);
            trx.dccProvider = temp;
            offset += readBytes;

            /** #95 Separator **/
            offset += 1;

            /** #96 Parsing DCC exchange rate **/
            parseArray(data, offset, 23, true, out temp, out readBytes, out foundSeparator);
            trx.dccExchangeRate = temp;
            offset += readBytes;

            /** #97 Separator **/
            offset += 1;

            /** #98 Parsing DCC exchange rate as of date **/
            parseArray(data, offset, 10, true, out temp, out readBytes, out foundSeparator);
            trx.dccExchangeRateDate = temp;
            offset += readBytes;

            /** #99 Separator **/
            offset += 1;

            /** #100 Parsing DCC mark-up percentage **/
            parseArray(data, offset, 8, true, out temp, out readBytes, out foundSeparator);
            trx.dccMarkUpPercent = temp;
            offset += readBytes;

            /** #101 Separator **/
            offset += 1;

            /** #102 Parsing DCC amount **/
            parseArray(data, offset, 12, true, out temp, out readBytes, out foundSeparator);
            trx.dccAmount = temp;
            offset += readBytes;

            /** #103 Separator **/
            offset += 1;

            /** #104 Parsing DCC disclaimer **/
            parseArray(data, offset, 1000, true, out temp, out readBytes, out foundSeparator);
            trx.dccDisclaimer = temp;
            offset += readBytes;

            /** #105 Separator **/
            offset += 1;

            /** #106 Parsing DCC Status(POS internal field) **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            trx.dccStatus = temp;
            offset += readBytes;

            /** #107 Separator **/
            offset += 1;

            /** #108 Parsing DCC currency symbol **/
            parseArray(data, offset, 3, true, out temp, out readBytes, out foundSeparator);
            trx.dccCurrencySymbol = temp;
            offset += readBytes;

            /** #109 Separator **/
            offset += 1;

            /** #110 Parsing instant payment reference **/
            parseArray(data, offset, 35, true, out temp, out readBytes, out foundSeparator);
            trx.instantPaymentReference = temp;
            offset += readBytes;

            /** #111 Separator **/
            offset += 1;

            /** #112 Parsing personal card data(TLE709x) **/
            parseArray(data, offset, 5000, true, out temp, out readBytes, out foundSeparator);
            trx.personalCardData = temp;
            offset += readBytes;

            /** #113 Separator **/
            offset += 1;

            /** #114 Parsing Mifare card type **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // Parsed only when present, leaving mifareCardType null otherwise.
            if (!String.IsNullOrEmpty(temp))
                trx.mifareCardType = int.Parse(temp);
            offset += readBytes;

            /** #115 Separator **/
            offset += 1;

            /** #116 Parsing Mifare ULc card UID **/
            parseArray(data, offset, 32, true, out temp, out readBytes, out foundSeparator);
            trx.mifareCardUID = temp;
            offset += readBytes;

            /** #117 Separator **/
            offset += 1;

            /** #118 Parsing F4G code(TLE709x) **/
            parseArray(data, offset, 35, true, out temp, out readBytes, out foundSeparator);
            trx.f4gCode = temp;
            offset += readBytes;

            /** #119 Separator **/
            offset += 1;

            /** #120 Parsing transportation specific data **/
            parseArray(data, offset, 1000, true, out temp, out readBytes, out foundSeparator);
            trx.transportationSpecificData = temp;
            offset += readBytes;

            /** #121 Separator **/
            offset += 1;

            /** #122 Parsing acquirer id **/
            parseArray(data, offset, 2, true, out temp, out readBytes, out foundSeparator);
            // Acquirer id and transaction id are kept as text of up to 2 and 36 bytes.
            trx.acquirerId = temp;
            offset += readBytes;

            /** #123 Separator **/
            offset += 1;

            /** #124 Parsing transaction id **/
            parseArray(data, offset, 36, true, out temp, out readBytes, out foundSeparator);
            trx.transactionId = temp;
            offset += readBytes;

            /** #125 Separator **/
            offset += 1;

            /** #126 Parsing credit type **/
            parseArray(data, offset, 1, true, out temp, out readBytes, out foundSeparator);
            // A single byte kept as text; EcrPublicService passes it on as cardType.
            trx.creditType = temp;
            offset += readBytes;

            /** #127 Separator **/
            offset += 1;

            /** #128 Installments related fields **/
            if (parseNextFieldSeparator(data, offset) > 1)
            {
                //#129 Parsing Installments delay
                parseArray(data, offset, 3, true, out temp, out readBytes, out foundSeparator);
                // Read only when the next field is non-empty, as with the acquirer group; the
                // three-byte delay and nine-byte SPDH sequence number follow each other with no
                // separator stepped over between them.
                trx.installmentsDelay = temp;
                offset += readBytes;

                //#130 Parsing SPDH sequence number
                parseArray(data, offset, 9, true, out temp, out readBytes, out foundSeparator);
                trx.spdhSequenceNumber = temp;
                offset += readBytes;
            }

            /** #131 Separator - end of message **/
            offset += 1;

            // The final offset is not used; any bytes after the last field read are ignored.
            return trx;
        }

        /// <summary>
        /// Copies up to length bytes from offset, stopping before the first separator (only with
        /// stopAtSeparator) or the end of data, and reports how many it took. Example: bytes '1',
        /// '2', separator, '3' with offset 0 and length 4 give value "12", readBytes 2 and
        /// foundSeparator true; the separator is not counted, so the caller steps over it itself.
        /// </summary>
        private static void parseArray(byte[] data, int offset, int length, bool stopAtSeparator, out string value, out int readBytes, out bool foundSeparator)
        {
            readBytes = 0;
            foundSeparator = false;
            StringBuilder output = new StringBuilder();
            for (int i = 0; i < length && offset + i < data.Length; i++)
            {
                if (stopAtSeparator && data[offset + i] == _fieldSeparator)
                {
                    foundSeparator = true;
                    break;
                }
                readBytes++;
                output.Append((char)data[offset + i]);
            }
            value = output.ToString();
        }

        /// <summary>
        /// Returns the 1-based position of the next separator counted from offset, or the number of
        /// bytes left when there is none. A separator at offset gives 1, two data bytes then a
        /// separator give 3, and an offset at or past the end gives 0.
        /// </summary>
        private static int parseNextFieldSeparator(byte[] data, int offset)
        {
            int i = 0;
            int length = data.Length - offset;
            for (i = 0; i < length; i++)
            {
                if (data[offset + i] == _fieldSeparator)
                {
                    return ++i;
                }
            }
            return i;
        }
    }
}
