/*
 * Builds the cancel-current-transaction request as ASCII text: the identifier as two digits plus
 * six zeros, so "23000000" by default.
 */
using System.Linq;
using System.Text;

namespace DradaTec.Ecr
{
    public class EcrMessageSendCancelCurrentTransaction
    {
        public int identifier { get; set; } = 23;

        public byte[] GetBytes()
        {
            StringBuilder pMessageString = new StringBuilder();
            pMessageString.Append(identifier.ToString("D2"));
            pMessageString.Append("000000");

            return Encoding.ASCII.GetBytes(pMessageString.ToString());

        }
    }
}
