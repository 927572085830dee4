/*
 * Represents one VAT line, a rate with the taxable base and the tax on it, and writes it as a VAT
 * element holding TaxRate, TaxableAmount and TaxAmount in that order. SFurs_TaxesPerSeller calls
 * ToXml once for each line in its list.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("9FB278B3-6D17-4C99-80C2-5977BECB653D"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_VAT : _SFurs_VAT, IFurs_Base
    {
        /// <summary>
        /// The three values are stored as given, and nothing checks that tax_amount matches rate
        /// times base; for example, a rate of 22 on 100 is expected to carry 22, but any number is
        /// accepted.
        /// </summary>
        private double _tax_rate = 0;
        private double _taxable_amount = 0;
        private double _tax_amount = 0;

        public SFurs_VAT() { }
        public SFurs_VAT(double tax_rate, double taxable_amount, double tax_amount) 
        {
            this.tax_rate = tax_rate;
            this.taxable_amount = taxable_amount;
            this.tax_amount = tax_amount;
        }
        
        public double tax_rate
        {
            get { return _tax_rate; }
            set { _tax_rate = value; }
        }

        public double taxable_amount
        {
            get { return _taxable_amount; }
            set { _taxable_amount = value; }
        }

        public double tax_amount
        {
            get { return _tax_amount; }
            set { _tax_amount = value; }
        }
        
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "VAT");
        }
        
        /// <summary>
        /// All three children are always written, even when zero, unlike the optional amounts in
        /// TaxesPerSeller, and each number goes through the same two-decimal formatting.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement node = xml_document.CreateElement("fu", "TaxRate", xml_namespace.LookupNamespace("fu"));
            // The rate uses the same two-decimal money format, e.g. 22 becomes "22.00" and 9.5
            // becomes "9.50"; a zero rate becomes "0.00".
            node.InnerText = tax_rate.ToString("0.00").Replace(',', '.');
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "TaxableAmount", xml_namespace.LookupNamespace("fu"));
            // A taxable amount of 1234.5 becomes 1234.50, with no thousands separator because the
            // pattern has none.
            node.InnerText = taxable_amount.ToString("0.00").Replace(',', '.');
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "TaxAmount", xml_namespace.LookupNamespace("fu"));
            node.InnerText = tax_amount.ToString("0.00").Replace(',', '.');
            root_node.AppendChild(node);
            
            return root_node;
        }
    }
}
