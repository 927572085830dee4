/*
 * One slip in four forms: narrow text, wide text, image bytes and a string-keyed data dictionary,
 * all set together through its only constructor. setPaymentStatusFromResponse copies just the two
 * text forms and replaces null with "".
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllySlipModel
    {
        #region konstruktor

        public EllySlipModel(string textDataNarrow, string textDataWide, byte[] imageData, Dictionary<string, string> jsonData)
        {
            this.textDataNarrow = textDataNarrow;
            this.textDataWide = textDataWide;
            this.imageData = imageData;
            this.jsonData = jsonData;
        }

        #endregion konstruktor

        #region data

        [DataMember(EmitDefaultValue = false)]
        public string textDataNarrow { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string textDataWide { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public byte[] imageData { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public Dictionary<string, string> jsonData { get; set; }

        #endregion data
    }
}
