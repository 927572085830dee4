/*
 * One line item with name, price, quantity, tax and discount, all held as strings. EllyService
 * sends an empty list of these with each payment start.
 */
using System.Runtime.Serialization;

namespace si.renvilio.net.utils.ellypos.ellymodels
{
    internal class EllyItemModel
    {
        #region konstruktor

        /// <summary>
        /// Every parameter defaults to null, so new EllyItemModel() gives an item with all five
        /// fields null, and callers can set any subset, such as name and price only.
        /// </summary>
        public EllyItemModel(string name = null, string price = null, string quantity = null, string tax = null, string discount = null)
        {
            this.name = name;
            this.price = price;
            this.quantity = quantity;
            this.tax = tax;
            this.discount = discount;
        }

        #endregion konstruktor

        #region data

        [DataMember(EmitDefaultValue = false)]
        public string name { get; set; } // 32 znakov

        [DataMember(EmitDefaultValue = false)]
        public string price { get; set; } // cifre, decimalna tocka, decimalke

        [DataMember(EmitDefaultValue = false)]
        public string quantity { get; set; } // cifre, decimalna tocka, decimalke

        [DataMember(EmitDefaultValue = false)]
        public string tax { get; set; } // decimalke

        [DataMember(EmitDefaultValue = false)]
        public string discount { get; set; } // decimalke

        #endregion data
    }
}
