/*
 * Builds the acknowledgement record; the received bytes are ignored and identifier is always the
 * ACK code.
 */
using DradaTec.Other;

namespace DradaTec.Ecr
{
    public class EcrMessageRecvACK
    {
        public int identifier { get; set; } = 0;

        public static EcrMessageRecvACK Parse(byte[] data)
        {

            EcrMessageRecvACK ret = new EcrMessageRecvACK();
            ret.identifier = AsciiControlCodes.ACK;

            return ret;
        }
    }
}
