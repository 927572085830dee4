namespace si.renvilio.net.utils.ellypos.ellymodels
{
    /// <summary>
    /// The slip renderings the gateway returns (EllySlipModel): text, image or key/value data.
    /// </summary>
    public enum EllySlipFormatEnum
    {
        TEXT,
        IMAGE,
        JSON
    }
}
