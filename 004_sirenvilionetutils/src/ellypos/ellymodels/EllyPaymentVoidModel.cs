using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    /// <summary>
    /// The COM-visible input to PaymentVoid. Each void needs a fresh paymentIdentifier that is
    /// distinct from the original one.
    /// </summary>
    [ComVisible(true), Guid("5AF13887-1CC5-474D-8AD8-ADC2F424AA35"), ClassInterface(ClassInterfaceType.None)]
    public class EllyPaymentVoidModel : _EllyPaymentVoidModel
    {
        /// <summary>
        /// 
        /// Nov identifikator transakcije
        /// 
        /// </summary>
        public string paymentIdentifier { get; set; } // nov identifikator transakcije

        /// <summary>
        /// 
        /// Identifikator transakcije, ki je bila opravljena
        /// 
        /// </summary>
        public string paymentIdentifierOriginal { get; set; }

        /// <summary>
        /// 
        /// Timout ukaza v sekundah
        /// 
        /// </summary>
        public int timeoutSeconds { get; set; }
    }
}
