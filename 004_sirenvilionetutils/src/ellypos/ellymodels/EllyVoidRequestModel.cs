/*
 * Body of the void request. EllyService sets ecrTransactionId to the original payment's id and
 * mustAcceptBy to a local deadline, and leaves slipFormat null.
 */
using System;
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    [DataContract]
    internal class EllyVoidRequestModel
    {
        #region data

        /// <summary>
        /// Nullable, so leaving it null marks it for omission.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public EllySlipFormatEnum? slipFormat { get; set; } // default text

        [DataMember(EmitDefaultValue = false)]
        public string ecrTransactionId { get; set; } // 36 znakov id transakcije

        [DataMember(EmitDefaultValue = false)]
        public DateTime mustAcceptBy { get; set; }

        #endregion data
    }
}
