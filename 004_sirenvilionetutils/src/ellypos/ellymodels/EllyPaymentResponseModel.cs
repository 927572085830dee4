/*
 * Payment reply that the start, info, resend, cancel and void calls all request as their result
 * type. setPaymentStatusFromResponse maps it to the COM-facing EllyPaymentStatusModel for the
 * start and info calls. It mirrors the request fields and adds transactionId, status,
 * failureReason, slip, paymentProvider and cardBrand.
 */
using System;
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    [DataContract]
    internal class EllyPaymentResponseModel
    {
        #region konstruktor

        /// <summary>
        /// The only constructor with no arguments; the public one below needs all fifteen values.
        /// </summary>
        protected EllyPaymentResponseModel()
        {

        }

        public EllyPaymentResponseModel(string ecrTransactionId, string referenceNo, string terminalId, string transactionId, string currency, string amount, string gratuity, string status, string failureReason, EllySlipDataModel slip, string paymentProvider, string cardBrand, DateTime mustAcceptBy, string operatorId, EllyCallbackModel callback)
        {
            this.ecrTransactionId = ecrTransactionId;
            this.referenceNo = referenceNo;
            this.terminalId = terminalId;
            this.transactionId = transactionId;
            this.currency = currency;
            this.amount = amount;
            this.gratuity = gratuity;
            this.status = status;
            this.failureReason = failureReason;
            this.slip = slip;
            this.paymentProvider = paymentProvider;
            this.cardBrand = cardBrand;
            this.mustAcceptBy = mustAcceptBy;
            this.operatorId = operatorId;
            this.callback = callback;
        }

        #endregion konstruktor

        #region data

        [DataMember(EmitDefaultValue = true)]
        public string ecrTransactionId { get; set; } // 36 znakov id transakcije

        [DataMember(EmitDefaultValue = false)]
        public string referenceNo { get; set; }

        [DataMember(EmitDefaultValue = true)]
        public string terminalId { get; set; } // 36 znakov

        /// <summary>
        /// Maps to transactionIdentifier in the status model, separate from the ECR-side
        /// ecrTransactionId.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string transactionId { get; set; } // 26 znakov banka

        [DataMember(EmitDefaultValue = true)]
        public string currency { get; set; } // iso-3

        [DataMember(EmitDefaultValue = true)]
        public string amount { get; set; } // cifre, decimalna tocka, maksimalno 2 decimalki

        [DataMember(EmitDefaultValue = false)]
        public string gratuity { get; set; }

        /// <summary>
        /// Kept as text and copied unchanged into the status model; the mapping does not check it
        /// against the listed values.
        /// </summary>
        [DataMember(EmitDefaultValue = true)]
        public string status { get; set; } // PENDING, DONE, FAILED, CANCELED

        /// <summary>
        /// Becomes "" in the status model when null, as do paymentProvider and cardBrand.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public string failureReason { get; set; }

        /// <summary>
        /// The mapping reads only the narrow and wide text of its original and copy, not the image
        /// or JSON data.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public EllySlipDataModel slip { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string paymentProvider { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public string cardBrand { get; set; }

        /// <summary>
        /// setPaymentStatusFromResponse turns this into a year-month-day time string.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public DateTime mustAcceptBy { get; set; }

        /// <summary>
        /// Read from the JSON member named operator.
        /// </summary>
        [DataMember(Name = "operator", EmitDefaultValue = false)]
        public string operatorId { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public EllyCallbackModel callback { get; set; }

        #endregion data
    }
}
