/*
 * Authentication reply; EllyService reads jwt and expiresOn into its bearer token.
 */
using System;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllyAuthResponseModel
    {
        #region data

        public string jwt { get; set; } = "";
                
        public byte[] publicKey { get; set; } = new byte[0];
                
        public DateTimeOffset expiresOn { get; set; } = DateTimeOffset.MinValue;

        #endregion data
    }
}
