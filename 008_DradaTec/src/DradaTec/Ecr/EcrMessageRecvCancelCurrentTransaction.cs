/*
 * Reads a cancel-current-transaction reply payload: a two-digit identifier, six skipped
 * characters, then the response message.
 */
namespace DradaTec.Ecr
{
    public class EcrMessageRecvCancelCurrentTransaction
    {
        public int identifier { get; set; } = 0;
        public string responseMessage { get; set; }

        public static EcrMessageRecvCancelCurrentTransaction Parse(byte[] data)
        {

            int idx = 0;
            string stemp;
            int itemplength;
            bool btemp;

            EcrMessageRecvCancelCurrentTransaction ret = new EcrMessageRecvCancelCurrentTransaction();

            int datalen = data.Length;
            // identifier
            EcrUtils.ParseArray(data, idx, 2, true, out stemp, out itemplength, out btemp);
            // int.Parse throws if the first two characters are not digits.
            ret.identifier = int.Parse(stemp);
            idx += itemplength;
            idx += 6;
            // Response Message
            EcrUtils.ParseArray(data, idx, datalen - idx - 1, true, out stemp, out itemplength, out btemp);
            ret.responseMessage = stemp;

            return ret;
        }
    }
}
