/*
 * Reads an extended hold reply: a two-digit identifier, six skipped characters, a 25-character
 * display message and a 3-character code.
 */
namespace DradaTec.Ecr
{
    public class EcrMessageRecvHoldExtended
    {
        public int identifier { get; set; } = 0;
        public string displayMessage { get; set; }
        public string code { get; set; }

        public static EcrMessageRecvHoldExtended Parse(byte[] data)
        {
            int idx = 0;
            string stemp;
            int itemplength;
            bool btemp;

            EcrMessageRecvHoldExtended ret = new EcrMessageRecvHoldExtended();

            int datalen = data.Length;
            // identifier
            EcrUtils.ParseArray(data, idx, 2, true, out stemp, out itemplength, out btemp);
            ret.identifier = int.Parse(stemp);
            idx += itemplength;
            idx += 6;
            // Display Message
            EcrUtils.ParseArray(data, idx, 25, true, out stemp, out itemplength, out btemp);
            ret.displayMessage = stemp;
            // The message width is fixed at 25 whatever length ParseArray reports, so the code
            // starts at offset 33 and the payload needs at least 36 characters.
            idx += 25;
            // Code
            EcrUtils.ParseArray(data, idx, 3, true, out stemp, out itemplength, out btemp);
            ret.code = stemp;


            return ret;
        }
    }
}
