using System;
using System.Runtime.InteropServices;

namespace si.renvilio.net.utils.bentral
{
    /// <summary>
    /// COM-visible service price. amount is decimal, unlike the double amounts in payments.
    /// </summary>
    [Guid("7004C570-15F7-4109-9D83-43CED8415939")]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class BentralPriceServiceModel : _BentralPriceServiceModel
    {
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje tipa cene, ki je: priv (privilegirano uporabnisko ime) ali web (nerivilegirani spletno-delujoci, ki ne morejo gledati zasebne cene).</summary>
         */
		public string type { get; set; } = "";
        public decimal amount { get; set; } = 0.0m;
        /**
         * <summary>Spremlnjivka tipa <see cref="string"/> za hranjenje valutne oznake</summary>
         */
		public string currency { get; set; } = "";


        public string quantityUnit { get; set; } = "";
    }
}
