/*
 * Turns one byte array received from the terminal into a typed message. A leading byte 6 is
 * treated as an acknowledgement. Anything else must be an STX…ETX frame, possibly after leading
 * NUL padding, and its payload begins with a two-character id that selects the type-specific
 * parser and the property it fills. Only one data property is set per message, and rawData holds
 * the array as received, before padding is stripped.
 */
using DradaTec.Other;
using System;
using System.Linq;
using System.Text;

namespace DradaTec.Ecr
{
    public class EcrMessageRecv
    {

        public byte[] rawData { get; set; }

        public EcrEnumRecvType messageType { get; set; }

        public EcrMessageRecvACK ackData { get; set; }
        public EcrMessageRecvTransaction transactionData { get; set; }
        public EcrMessageRecvHold holdData { get; set; }
        public EcrMessageRecvError errorData { get; set; }
        public EcrMessageRecvCancelCurrentTransaction cancelCurrentTransactionData { get; set; }
        public EcrMessageRecvHoldExtended holdExtendedData { get; set; }
        public EcrMessageRecvErrorExtended errorExtendedData { get; set; }
        public EcrMessageRecvCardData cardData { get; set; }


        public static EcrMessageRecv Parse(byte[] data)
        {
            EcrUtils.PrintByteArray(data, ConsoleColor.Cyan);

            EcrMessageRecv ret = new EcrMessageRecv();
            ret.rawData = data;

            // An empty array throws here, since data[0] is read before any length check.
            if (data[0] == AsciiControlCodes.ACK)
            {
                ret.messageType = EcrEnumRecvType.ACK;
                ret.ackData = EcrMessageRecvACK.Parse(data);
                return ret;
            }

            // Strips leading NUL bytes; an array of only NULs is left unchanged and fails the
            // frame check below.
            int ilenActual = 0;
            while (ilenActual < data.Length && data[ilenActual] == '\0')
            {
                ilenActual++;
            }


            if (ilenActual > 0 && ilenActual < data.Length)
            {
                byte[] newData = new byte[data.Length - ilenActual];
                Array.Copy(data, ilenActual, newData, 0, data.Length-ilenActual);
                data = newData;
            }

            // The frame must start with STX and have ETX as its second-to-last byte; the last byte
            // is left out of the payload.
            if (data[0] != AsciiControlCodes.STX ||
                 data[data.Length - 2] != AsciiControlCodes.ETX)
            {
                throw new Exception("Invalid message format");
            }

            byte[] buffer;
            // A doubled STX is skipped as well. A 12-byte frame STX STX payload ETX x gives an
            // 8-byte payload from index 2; a single-STX 12-byte frame gives 9 bytes from index 1.
            if (data[1] == AsciiControlCodes.STX)
            {
                buffer = new byte[data.Length - 4];
                Array.Copy(data, 2, buffer, 0, data.Length - 4);

            }
            else
            {
                buffer = new byte[data.Length - 3];
                Array.Copy(data, 1, buffer, 0, data.Length - 3);
            }


            // The first two payload characters select the parser. A payload shorter than two bytes
            // throws, and an unknown id leaves messageType at its default with all data properties
            // null.
            string msgId = Encoding.ASCII.GetString(buffer, 0, 2);
            switch (msgId)
            {
                case "10":
                    ret.messageType = EcrEnumRecvType.TRANSACTION;
                    ret.transactionData = EcrMessageRecvTransaction.Parse(buffer.ToArray());
                    break;
                case "20":
                    ret.messageType = EcrEnumRecvType.HOLD;
                    ret.holdData = EcrMessageRecvHold.Parse(buffer.ToArray());
                    break;
                case "22":
                    ret.messageType = EcrEnumRecvType.ERROR;
                    ret.errorData = EcrMessageRecvError.Parse(buffer.ToArray());
                    break;
                case "24":
                    ret.messageType = EcrEnumRecvType.CANCEL_CURRENT_TRANSACTION;
                    ret.cancelCurrentTransactionData = EcrMessageRecvCancelCurrentTransaction.Parse(buffer.ToArray());
                    break;
                case "25":
                    ret.messageType = EcrEnumRecvType.EXTENDED_HOLD;
                    ret.holdExtendedData = EcrMessageRecvHoldExtended.Parse(buffer.ToArray());
                    break;
                case "26":
                    ret.messageType = EcrEnumRecvType.EXTENDED_ERROR;
                    ret.errorExtendedData = EcrMessageRecvErrorExtended.Parse(buffer.ToArray());
                    break;
                case "30":
                    ret.messageType = EcrEnumRecvType.CARD_DATA;
                    ret.cardData = EcrMessageRecvCardData.Parse(buffer.ToArray());
                    break;
            }

            return ret;
        }
    }
}
