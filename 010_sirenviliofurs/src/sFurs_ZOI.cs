using System;
using System.Runtime.InteropServices;
using System.Text;

namespace si.renvilio.furs
{
    /// <summary>
    /// COM-visible class with no class interface, so COM clients see only the members declared in
    /// _SFurs_ZOI.
    /// </summary>
    [ComVisible(true)]
    [Guid("682734BE-6304-4351-9C19-17BF3B538DE0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class SFurs_ZOI : _SFurs_ZOI
    {
        /// <summary>
        /// Every field starts at a defined value, so a default-constructed instance can be
        /// formatted without null checks; the date starts at DateTime.MinValue and the amount at
        /// zero.
        /// </summary>
        private string _tax_number = string.Empty;
        private DateTime _invoice_date = DateTime.MinValue;
        private string _invoice_number = string.Empty;
        private string _business_premise_id = string.Empty;
        private string _electronic_device_id = string.Empty;
        private double _invoice_amount = 0;

        /// <summary>
        /// Base constructor without arguments
        /// </summary>
        // ReSharper disable once EmptyConstructor
        public SFurs_ZOI()
        { }

        /// <summary>
        /// Constructor that stores the values the ZOI is calculated from
        /// </summary>
        public SFurs_ZOI(string tax_number, DateTime invoice_date, string invoice_number, string business_premise_id, string electronic_device_id, double invoice_amount)
        {
            //Store the values to the properties
            _tax_number = tax_number;
            // Values are stored as given, and nothing is checked for null or range here.
            _invoice_date = invoice_date;
            _invoice_number = invoice_number;
            _business_premise_id = business_premise_id;
            _electronic_device_id = electronic_device_id;
            _invoice_amount = invoice_amount;
        }

        public string tax_number
        {
            get
            {
                return _tax_number;
            }
            set
            {
                _tax_number = value;
            }
        }

        public DateTime invoice_date
        {
            get
            {
                return _invoice_date;
            }
            set
            {
                _invoice_date = value;
            }
        }

        public string invoice_number
        {
            get
            {
                return _invoice_number;
            }
            set
            {
                _invoice_number = value;
            }
        }

        public string business_premise_id
        {
            get
            {
                return _business_premise_id;
            }
            set
            {
                _business_premise_id = value;
            }
        }

        public string electronic_device_id
        {
            get
            {
                return _electronic_device_id;
            }
            set
            {
                _electronic_device_id = value;
            }
        }

        public double invoice_amount
        {
            get
            {
                return _invoice_amount;
            }
            set
            {
                _invoice_amount = value;
            }
        }

        /// <summary>
        /// Builds the ZOI input string from the stored values in a fixed order, tax number first
        /// and amount last.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // The six values are joined with no separator, so their order here is the format of
            // the input string and must not change.
            stringBuilder.Append(tax_number);
            // The date format has fixed width, e.g. 5 March 2016 at 9:07:03 gives "05.03.2016
            // 09:07:03", in the invariant culture whatever the current one.
            stringBuilder.Append(invoice_date.ToString("dd.MM.yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
            stringBuilder.Append(invoice_number);
            stringBuilder.Append(business_premise_id);
            stringBuilder.Append(electronic_device_id);
            // "0.00" keeps the leading zero, so 0.5 becomes "0.50" and 0 becomes "0.00"; the Replace
            // turns a decimal comma from a comma culture into a dot, e.g. "12,30" into "12.30".
            stringBuilder.Append(invoice_amount.ToString("0.00").Replace(',', '.'));

            return stringBuilder.ToString();
        }
    }
}
