/*
 * Holds three numeric amounts for a flat-rate compensation and writes them as decimal text
 * children in the "fu" namespace: FlatRateRate, FlatRateTaxableAmount and FlatRateAmount. The
 * values are stored as given, and nothing here relates the amount to the rate or the taxable
 * amount.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ClassInterface(ClassInterfaceType.None), Guid("2EF129FA-ED82-47AD-89B4-E63D96005188"), ComVisible(true)]
    public class SFurs_FlatRateCompensation : _SFurs_FlatRateCompensation, IFurs_Base {
        // Fields
        private double _flat_rate_rate = 0.0;
        private double _flat_rate_taxable_amount = 0.0;
        private double _flat_rate_amount = 0.0;

        // Methods
        public SFurs_FlatRateCompensation() {
        }

        /// <summary>
        /// Negative values are not rejected and are written with a leading minus sign, such as -3
        /// as -3.00.
        /// </summary>
        public SFurs_FlatRateCompensation(double flat_rate_rate, double flat_rate_taxable_amount, double flat_rate_amount) {
            this.flat_rate_rate = flat_rate_rate;
            this.flat_rate_taxable_amount = flat_rate_taxable_amount;
            this.flat_rate_amount = flat_rate_amount;
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "FlatRateCompensation");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement element2 = xml_document.CreateElement("fu", "FlatRateRate", xml_namespace.LookupNamespace("fu"));
            // The "0" keeps the integer digit, so 0.5 becomes "0.50" and 0 becomes "0.00";
            // the replace handles cultures that use a comma, for example 12.5 formatted as "12,50"
            // becomes "12.50".
            element2.InnerText = this.flat_rate_rate.ToString("0.00").Replace(',', '.');
            node.AppendChild(element2);
            XmlElement element3 = xml_document.CreateElement("fu", "FlatRateTaxableAmount", xml_namespace.LookupNamespace("fu"));
            // The pattern has no group separator, so the only culture-dependent character is the
            // decimal separator: 1234.5 becomes 1234.50 and never contains a thousands mark.
            element3.InnerText = this.flat_rate_taxable_amount.ToString("0.00").Replace(',', '.');
            node.AppendChild(element3);
            XmlElement element4 = xml_document.CreateElement("fu", "FlatRateAmount", xml_namespace.LookupNamespace("fu"));
            // Values are rounded to two decimals on output while the stored double keeps full
            // precision, so the property can differ from the written text: 7.456 stored is written
            // as 7.46.
            element4.InnerText = this.flat_rate_amount.ToString("0.00").Replace(',', '.');
            node.AppendChild(element4);
            return node;
        }

        // Properties
        public double flat_rate_rate {
            get {
                return this._flat_rate_rate;
            }
            set {
                this._flat_rate_rate = value;
            }
        }

        public double flat_rate_taxable_amount {
            get {
                return this._flat_rate_taxable_amount;
            }
            set {
                this._flat_rate_taxable_amount = value;
            }
        }

        public double flat_rate_amount {
            get {
                return this._flat_rate_amount;
            }
            set {
                this._flat_rate_amount = value;
            }
        }
    }
}
