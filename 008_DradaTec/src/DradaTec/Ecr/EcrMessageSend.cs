/*
 * Builds the bytes sent to the terminal: single ACK or NAK control bytes, an ACK reply built by
 * ackData, or a framed message whose body comes from the object chosen by messageType.
 */
using DradaTec.Other;
using System.Collections.Generic;
using System.Linq;

namespace DradaTec.Ecr
{
    public class EcrMessageSend
    {
        public EcrEnumSendType messageType { get; set; } = EcrEnumSendType.TRANSACTION;

        /** TYPEs **/
        // ACK
        public EcrMessageSendACK ackData { get; set; } = new EcrMessageSendACK();

        // TRANSACTION
        public EcrMessageSendTransaction transactionData { get; set; }

        // CANCEL CURRENT TRANSACTION
        public EcrMessageSendCancelCurrentTransaction cancelCurrentTransaction { get; set; }

        public byte[] rawData { get; set; }

        public byte[] GetACKBytes()
        {
            return new byte[] { AsciiControlCodes.ACK };
        }

        public byte[] GetNAKBytes()
        {
            return new byte[] { 0x15 };
        }

        public byte[] GetMessageBytes()
        {
            List<byte> output = new List<byte>();

            // ACK replies go out exactly as ackData builds them, with no framing, and rawData
            // keeps its earlier value.
            if (this.messageType == EcrEnumSendType.ACK)
            {
                return ackData.GetBytes();
            }

            switch (this.messageType)
            {

                case EcrEnumSendType.TRANSACTION:
                    output.AddRange(transactionData.GetBytes());
                    break;
                case EcrEnumSendType.CANCEL_CURRENT_TRANSACTION:
                    output.AddRange(cancelCurrentTransaction.GetBytes());
                    break;
            }
            output.Add(AsciiControlCodes.ETX);
            // The LRC is the XOR of the body plus the 0x03 end byte, taken before 0x02 is
            // prepended, so the start byte is not covered; a body of 0x41 gives the frame 02 41 03
            // 42.
            output.Add(EcrUtils.CalculateLRC(output.ToArray()));
            output = output.Prepend(AsciiControlCodes.STX).ToList();
            rawData = output.ToArray();
            return rawData;
        }
    }
}
