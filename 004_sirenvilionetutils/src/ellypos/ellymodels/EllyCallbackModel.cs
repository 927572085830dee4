/*
 * Pair of success and failure endpoint URLs, set through its only constructor, which takes both.
 * EllyPaymentRequestModel and EllyPaymentResponseModel each hold one as callback.
 */
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllyCallbackModel
    {
        #region konstruktor

        public EllyCallbackModel(string successEndpoint, string failureEndpoint)
        {
            this.successEndpoint = successEndpoint;
            this.failureEndpoint = failureEndpoint;
        }

        #endregion konstruktor

        #region data

        [DataMember(EmitDefaultValue = false)]
        public string successEndpoint { get; set; } // url

        [DataMember(EmitDefaultValue = false)]
        public string failureEndpoint { get; set; } // url

        #endregion data
    }
}
