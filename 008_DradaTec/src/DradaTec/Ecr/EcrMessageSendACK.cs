/*
 * Produces a fixed 30-byte acknowledgement with the identifier (6 by default) in the first byte
 * and zeros after it.
 */
using DradaTec.Other;
using System.Linq;

namespace DradaTec.Ecr
{
    public class EcrMessageSendACK
    {
        public int identifier { get; set; } = AsciiControlCodes.ACK;

        public byte[] GetBytes()
        {
            byte[] ret = Enumerable.Repeat((byte)0, 30).ToArray();
            ret[0] = (byte)identifier;
            return ret;
        }
    }
}
