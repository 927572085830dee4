/*
 * Pairs the original and copy slips of a payment reply. setPaymentStatusFromResponse checks each
 * for null before copying its text into the status model.
 */
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllySlipDataModel
    {
        #region konstruktor

        public EllySlipDataModel(EllySlipModel original, EllySlipModel copy)
        {
            this.original = original;
            this.copy = copy;
        }

        #endregion konstruktor

        #region data

        [DataMember(EmitDefaultValue = false)]
        public EllySlipModel original { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public EllySlipModel copy { get; set; }

        #endregion data
    }
}
