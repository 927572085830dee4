/*
 * Body for the ECR authentication request; carries only the secret.
 */
namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllyAuthRequestModel
    {
        #region data

        public string secret { get; set; } // 64 znakov heks niz

        #endregion data
    }
}
