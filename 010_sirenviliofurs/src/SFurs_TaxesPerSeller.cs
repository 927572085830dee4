/*
 * Groups the taxes that apply to one seller on an invoice: a list of VAT lines, a list of
 * flat-rate compensation entries, the seller's tax number and five separate amounts.
 * SFurs_SalesBookInvoice writes one TaxesPerSeller element per object through ToXml, which in turn
 * asks every VAT and FlatRateCompensation object for its own element. Lists can be set whole,
 * through the list or array properties, or edited item by item with the Count, Clear, Add and Get
 * methods. The two lists are always iterated, while the tax number and amounts are optional in the
 * output.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("4DA3AEEA-B513-4FEB-BB22-BD71A66391F9"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_TaxesPerSeller : _SFurs_TaxesPerSeller, IFurs_Base
    {
        /// <summary>
        /// Both lists start empty, so ToXml can loop without setup; setting either list property to
        /// null makes that loop and the matching helpers throw.
        /// </summary>
        private List<SFurs_VAT> _vat_list = new List<SFurs_VAT>();
        private List<SFurs_FlatRateCompensation> _flat_rate_compensation_list = new List<SFurs_FlatRateCompensation>();
        private string _seller_tax_number = string.Empty;
        /// <summary>
        /// The five amounts default to 0, which is also the value ToXml treats as absent.
        /// </summary>
        private double _other_taxes_amount = 0;
        private double _exempt_vat_taxable_amount = 0;
        private double _reverse_vat_taxable_amount = 0;
        private double _nontaxable_amount = 0;
        private double _special_tax_rules_amount = 0;

        public SFurs_TaxesPerSeller() { }
        /// <summary>
        /// Only the VAT list can be given here; it is stored, not copied, and every other member
        /// keeps its default.
        /// </summary>
        public SFurs_TaxesPerSeller(List<SFurs_VAT> vat_list)
        {
            this.vat_list = vat_list;
        }

        public List<SFurs_VAT> vat_list
        {
            get { return _vat_list; }
            set { _vat_list = value; }
        }
        
        /// <summary>
        /// The getter returns the list as a new array; the setter copies the array into a new list
        /// and, unlike the invoice's array setters, turns null into an empty list instead of
        /// throwing.
        /// </summary>
        public SFurs_VAT[] vat_list_array
        {
            get { return vat_list.ToArray(); }
            set { vat_list = new List<SFurs_VAT>(value ?? new SFurs_VAT[0]); }
        }

        public List<SFurs_FlatRateCompensation> flat_rate_compensation_list
        {
            get { return _flat_rate_compensation_list; }
            set { _flat_rate_compensation_list = value; }
        }

        public SFurs_FlatRateCompensation[] flat_rate_compensation_list_array
        {
            get { return flat_rate_compensation_list.ToArray(); }
            set { flat_rate_compensation_list = new List<SFurs_FlatRateCompensation>(value ?? new SFurs_FlatRateCompensation[0]); }
        }

        public string seller_tax_number
        {
            get { return _seller_tax_number; }
            set { _seller_tax_number = value; }
        }

        public double other_taxes_amount
        {
            get { return _other_taxes_amount; }
            set { _other_taxes_amount = value; }
        }

        public double exempt_vat_taxable_amount
        {
            get { return _exempt_vat_taxable_amount; }
            set { _exempt_vat_taxable_amount = value; }
        }

        public double reverse_vat_taxable_amount
        {
            get { return _reverse_vat_taxable_amount; }
            set { _reverse_vat_taxable_amount = value; }
        }

        public double nontaxable_amount
        {
            get { return _nontaxable_amount; }
            set { _nontaxable_amount = value; }
        }

        public double special_tax_rules_amount
        {
            get { return _special_tax_rules_amount; }
            set { _special_tax_rules_amount = value; }
        }
        
        /// <summary>
        /// The helpers work on the backing lists directly and always return true; Get throws
        /// ArgumentOutOfRangeException for an index outside 0 to Count-1.
        /// </summary>
        public int VatCount()
        {
            return _vat_list.Count;
        }
        public bool VatClear()
        {
            _vat_list.Clear();
            return true;
        }
        public bool VatAdd(SFurs_VAT data)
        {
            _vat_list.Add(data);
            return true;
        }
        public SFurs_VAT VatGet(int id)
        {
            return _vat_list[id];
        }

        public int FlatRateCompensationCount()
        {
            return _flat_rate_compensation_list.Count;
        }
        public bool FlatRateCompensationClear()
        {
            _flat_rate_compensation_list.Clear();
            return true;
        }
        public bool FlatRateCompensationAdd(SFurs_FlatRateCompensation data)
        {
            _flat_rate_compensation_list.Add(data);
            return true;
        }
        public SFurs_FlatRateCompensation FlatRateCompensationGet(int id)
        {
            return _flat_rate_compensation_list[id];
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "TaxesPerSeller");
        }
        
        /// <summary>
        /// Output order is SellerTaxNumber when set, every VAT line in list order, every flat-rate
        /// compensation entry, then the non-zero amounts in a fixed sequence; a seller with a tax
        /// number, two VAT lines and only nontaxable_amount 3 gives SellerTaxNumber, VAT, VAT,
        /// NontaxableAmount with text 3.00.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            // An empty or null tax number leaves the element out altogether.
            if (!string.IsNullOrEmpty(seller_tax_number))
            {
                XmlElement node = xml_document.CreateElement("fu", "SellerTaxNumber", xml_namespace.LookupNamespace("fu"));
                node.InnerText = seller_tax_number;
                root_node.AppendChild(node);
            }
            
            foreach (si.renvilio.furs.SFurs_VAT furs_obj in vat_list)
            {
                XmlElement node = furs_obj.ToXml(xml_document, xml_namespace);
                root_node.AppendChild(node);
            }

            foreach (si.renvilio.furs.SFurs_FlatRateCompensation furs_obj in flat_rate_compensation_list)
            {
                XmlElement node = furs_obj.ToXml(xml_document, xml_namespace);
                root_node.AppendChild(node);
            }

            // Each amount below is written only when non-zero, using the same "0.00" format, e.g.
            // 7.5 becomes "7.50" and 0.25 becomes "0.25".
            if (other_taxes_amount != 0)
            {
                XmlElement node = xml_document.CreateElement("fu", "OtherTaxesAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = other_taxes_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }

            if (exempt_vat_taxable_amount != 0)
            {
                XmlElement node = xml_document.CreateElement("fu", "ExemptVATTaxableAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = exempt_vat_taxable_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }

            if (reverse_vat_taxable_amount != 0)
            {
                XmlElement node = xml_document.CreateElement("fu", "ReverseVATTaxableAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = reverse_vat_taxable_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }

            if (nontaxable_amount != 0)
            {
                XmlElement node = xml_document.CreateElement("fu", "NontaxableAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = nontaxable_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }

            // A negative amount is non-zero too, so it is written, with a leading minus sign such
            // as -2.00.
            if (special_tax_rules_amount != 0)
            {
                XmlElement node = xml_document.CreateElement("fu", "SpecialTaxRulesAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = special_tax_rules_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }
            
            return root_node;
        }
    }
}
