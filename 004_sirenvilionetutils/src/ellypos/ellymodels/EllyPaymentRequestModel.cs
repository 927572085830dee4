/*
 * Body that starts a payment. EllyService fills ecrTransactionId, terminalId, referenceNo,
 * currency, amount, mustAcceptBy and an empty items list, then serializes it to JSON. Members
 * marked EmitDefaultValue = false are flagged to be left out while they hold their default, so an
 * unset gratuity, operatorId or callback is dropped. Members marked true are always written.
 */
using System;

using System.Collections.Generic;

using System.Runtime.Serialization;

using Newtonsoft.Json;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    [DataContract]
    internal class EllyPaymentRequestModel
    {
        #region konstruktor

        /// <summary>
        /// From outside this class, new EllyPaymentRequestModel() binds to the public constructor
        /// below with all defaults, because this one is protected.
        /// </summary>
        [JsonConstructor]
        protected EllyPaymentRequestModel()
        {
        }

        /// <summary>
        /// All arguments are optional. Called with none, slipFormat is TEXT and mustAcceptBy is
        /// default(DateTime), and EllyService then overwrites it through its object initializer.
        /// </summary>
        public EllyPaymentRequestModel(string ecrTransactionId = null, string referenceNo = null, string terminalId = null, string currency = null, string amount = null, string gratuity = null, string paymentProvider = null, EllySlipFormatEnum slipFormat = EllySlipFormatEnum.TEXT, DateTime mustAcceptBy = new DateTime(), string operatorId = null, List<EllyItemModel> items = null, EllyCallbackModel callback = null)
        {
            this.ecrTransactionId = ecrTransactionId;
            this.referenceNo = referenceNo;
            this.terminalId = terminalId;
            this.currency = currency;
            this.amount = amount;
            this.gratuity = gratuity;
            this.paymentProvider = paymentProvider;
            this.slipFormat = slipFormat;
            this.mustAcceptBy = mustAcceptBy;
            this.operatorId = operatorId;
            this.items = items;
            this.callback = callback;
        }

        #endregion konstruktor

        #region data

        /// <summary>
        /// Flagged to be written even when null, like terminalId, currency, amount and items.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        public string ecrTransactionId { get; set; } // 36 znakov za transakcijo

        [DataMember(EmitDefaultValue = false)]
        public string referenceNo { get; set; }

        [DataMember(EmitDefaultValue = true)]
        public string terminalId { get; set; } // 36 znakov id terminala

        [DataMember(EmitDefaultValue = true)]
        public string currency { get; set; } // iso-3

        [DataMember(EmitDefaultValue = true)]
        public string amount { get; set; } // cifre, decimalna tocka, decimalke

        [DataMember(EmitDefaultValue = false)]
        public string gratuity { get; set; } // cifre, decimalna tocka, decimalke

        [DataMember(EmitDefaultValue = false)]
        public string paymentProvider { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public EllySlipFormatEnum slipFormat { get; set; }

        /// <summary>
        /// A mustAcceptBy left at default(DateTime) is flagged for omission; EllyService always
        /// sets it.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime mustAcceptBy { get; set; }

        /// <summary>
        /// The wire name is operator, which is a C# keyword; the property uses operatorId.
        /// </summary>
        [DataMember(Name = "operator", EmitDefaultValue = false)]
        public string operatorId { get; set; }

        /// <summary>
        /// Flagged to be written even when null, so the body always has an items member.
        /// </summary>
        [DataMember(EmitDefaultValue =true)]
        public List<EllyItemModel> items { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public EllyCallbackModel callback { get; set; }

        

        #endregion
    }
}
