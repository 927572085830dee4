/*
 * Reads a hold reply payload: a two-digit identifier, six skipped characters, then an optional
 * display message filling the rest.
 */
namespace DradaTec.Ecr
{
    public class EcrMessageRecvHold
    {
        public int identifier { get; set; } = 0;
        public string displayMessage { get; set; }

        public static EcrMessageRecvHold Parse(byte[] data)
        {

            int idx = 0;
            string stemp;
            int itemplength;
            bool btemp;

            EcrMessageRecvHold ret = new EcrMessageRecvHold();

            int datalen = data.Length;
            // identifier
            EcrUtils.ParseArray(data, idx, 2, true, out stemp, out itemplength, out btemp);
            ret.identifier = int.Parse(stemp);
            idx += itemplength;
            idx += 6;
            // Display Message
            if (datalen > 8)
            {
                // A 20-byte payload gives a 12-character message from offset 8; a payload of
                // exactly 8 bytes leaves displayMessage null.
                EcrUtils.ParseArray(data, idx, datalen-8, true, out stemp, out itemplength, out btemp);
                ret.displayMessage = stemp;
            }


            return ret;
        }
    }
}
