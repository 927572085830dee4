/*
 * Reads a card-data reply payload: a two-digit identifier, six skipped characters, then the card
 * data source and the card hash, each read from where the previous field ended.
 */
namespace DradaTec.Ecr
{
    public class EcrMessageRecvCardData
    {
        public int identifier { get; set; } = 0;
        public string cardDataSource { get; set; }
        public string cardHash { get; set; }

        public static EcrMessageRecvCardData Parse(byte[] data)
        {

            int idx = 0;
            string stemp;
            int itemplength;
            bool btemp;

            EcrMessageRecvCardData ret = new EcrMessageRecvCardData();

            int datalen = data.Length;
            // identifier
            EcrUtils.ParseArray(data, idx, 2, true, out stemp, out itemplength, out btemp);
            // int.Parse throws if the identifier is not numeric.
            ret.identifier = int.Parse(stemp);
            idx += itemplength;
            idx += 6;
            // Card Data source
            EcrUtils.ParseArray(data, idx, datalen - 1, true, out stemp, out itemplength, out btemp);
            ret.cardDataSource = stemp;
            // The hash offset depends on the length ParseArray reports for the source field.
            idx += itemplength;
            // Card hash
            EcrUtils.ParseArray(data, idx, datalen - 8, true, out stemp, out itemplength, out btemp);
            ret.cardHash = stemp;


            return ret;
        }
    }
}
