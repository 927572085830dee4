/*
 * Models one invoice entry of a sales book, with its totals, per-seller tax blocks and references
 * to earlier invoices or book entries, and serialises it to XML. Scalar fields become text
 * elements here, while the identifier and each TaxesPerSeller, ReferenceSalesBook and
 * ReferenceInvoice object build their own element through their ToXml. Lists can be set whole,
 * through the list or array properties, or item by item through the Add, Clear, Count and Get
 * methods. Children are appended in a fixed order, and several are left out when empty or zero.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("17C65CEB-FED8-46B2-AA63-A1C5FAE3D0D4"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_SalesBookInvoice : _SFurs_SalesBookInvoice, IFurs_Base
    {
        private string _tax_number = string.Empty;
        /// <summary>
        /// DateTime.MinValue is not checked and would be written as 0001-01-01.
        /// </summary>
        private DateTime _issue_date = DateTime.MinValue;
        /// <summary>
        /// Null means no SalesBookIdentifier element is written at all.
        /// </summary>
        private SFurs_SalesBookIdentifier _sales_book_identifier = null;
        private string _business_premise_id = string.Empty;
        private string _customer_vat_number = string.Empty;
        /// <summary>
        /// Amounts are kept as doubles and only rounded to two decimals when ToXml writes them.
        /// </summary>
        private double _invoice_amount = 0;
        private double _returns_amount = 0;
        private double _payment_amount = 0;
        /// <summary>
        /// The three lists start empty rather than null, so ToXml can loop over them with no setup;
        /// the list properties still let a caller replace them with null.
        /// </summary>
        private List<SFurs_TaxesPerSeller> _taxes_per_seller = new List<SFurs_TaxesPerSeller>();
        private List<SFurs_ReferenceSalesBook> _reference_sales_book = new List<SFurs_ReferenceSalesBook>();
        private List<SFurs_ReferenceInvoice> _reference_invoice = new List<SFurs_ReferenceInvoice>();
        private string _special_notes = string.Empty;

        public SFurs_SalesBookInvoice() { }
        /// <summary>
        /// The lists passed in are stored themselves, not copied, so later changes the caller makes
        /// to them show up in this object.
        /// </summary>
        public SFurs_SalesBookInvoice(string tax_number, DateTime issue_date, SFurs_SalesBookIdentifier sales_book_identifier, string business_premise_id, string customer_vat_number, double invoice_amount, double returns_amount, double payment_amount, List<SFurs_TaxesPerSeller> taxes_per_seller, List<SFurs_ReferenceSalesBook> reference_sales_book, List<SFurs_ReferenceInvoice> reference_invoice, string special_notes) {
            this.tax_number = tax_number;
            this.issue_date = issue_date;
            this.sales_book_identifier = sales_book_identifier;
            this.business_premise_id = business_premise_id;
            this.customer_vat_number = customer_vat_number;
            this.invoice_amount = invoice_amount;
            this.returns_amount = returns_amount;
            this.payment_amount = payment_amount;
            this.taxes_per_seller = taxes_per_seller;
            this.reference_sales_book = reference_sales_book;
            this.reference_invoice = reference_invoice;
            this.special_notes = special_notes;
        }
        
        public string tax_number
        {
            get { return _tax_number; }
            set { _tax_number = value; }
        }

        public DateTime issue_date
        {
            get { return _issue_date; }
            set { _issue_date = value; }
        }

        public SFurs_SalesBookIdentifier sales_book_identifier
        {
            get { return _sales_book_identifier; }
            set { _sales_book_identifier = value; }
        }

        public string business_premise_id
        {
            get { return _business_premise_id; }
            set { _business_premise_id = value; }
        }

        public string customer_vat_number
        {
            get { return _customer_vat_number; }
            set { _customer_vat_number = value; }
        }

        public double invoice_amount
        {
            get { return _invoice_amount; }
            set { _invoice_amount = value; }
        }

        public double returns_amount
        {
            get { return _returns_amount; }
            set { _returns_amount = value; }
        }

        public double payment_amount
        {
            get { return _payment_amount; }
            set { _payment_amount = value; }
        }

        public List<SFurs_TaxesPerSeller> taxes_per_seller
        {
            get { return _taxes_per_seller; }
            set { _taxes_per_seller = value; }
        }

        /// <summary>
        /// Like the other two array properties, the getter returns a new array, so editing it
        /// leaves the list unchanged, and the setter replaces the list with a fresh one holding the
        /// array's items; a null array makes the List constructor throw.
        /// </summary>
        public SFurs_TaxesPerSeller[] taxes_per_seller_array
        {
            get { return taxes_per_seller.ToArray(); }
            set { taxes_per_seller = new List<SFurs_TaxesPerSeller>(value); }
        }

        public List<SFurs_ReferenceSalesBook> reference_sales_book
        {
            get { return _reference_sales_book; }
            set { _reference_sales_book = value; }
        }

        public SFurs_ReferenceSalesBook[] reference_sales_book_array
        {
            get { return reference_sales_book.ToArray(); }
            set { reference_sales_book = new List<SFurs_ReferenceSalesBook>(value); }
        }

        public List<SFurs_ReferenceInvoice> reference_invoice
        {
            get { return _reference_invoice; }
            set { _reference_invoice = value; }
        }

        public SFurs_ReferenceInvoice[] reference_invoice_array
        {
            get { return reference_invoice.ToArray(); }
            set { reference_invoice = new List<SFurs_ReferenceInvoice>(value); }
        }

        public string special_notes
        {
            get { return _special_notes; }
            set { _special_notes = value; }
        }
      
        /// <summary>
        /// These helpers act on the backing lists directly and always return true; Get throws
        /// ArgumentOutOfRangeException for an index outside 0 to Count-1, and every helper throws
        /// if its list was set to null.
        /// </summary>
        public int TaxesPerSellerCount()
        {
            return _taxes_per_seller.Count;
        }
        public bool TaxesPerSellerClear()
        {
            _taxes_per_seller.Clear();
            return true;
        }
        public bool TaxesPerSellerAdd(SFurs_TaxesPerSeller data)
        {
            _taxes_per_seller.Add(data);
            return true;
        }
        public SFurs_TaxesPerSeller TaxesPerSellerGet(int id)
        {
            return _taxes_per_seller[id];
        }

        public int ReferenceSalesBookCount()
        {
            return _reference_sales_book.Count;
        }
        public bool ReferenceSalesBookClear()
        {
            _reference_sales_book.Clear();
            return true;
        }
        public bool ReferenceSalesBookAdd(SFurs_ReferenceSalesBook data)
        {
            _reference_sales_book.Add(data);
            return true;
        }
        public SFurs_ReferenceSalesBook ReferenceSalesBookGet(int id)
        {
            return _reference_sales_book[id];
        }

        public int ReferenceInvoiceCount()
        {
            return _reference_invoice.Count;
        }
        public bool ReferenceInvoiceClear()
        {
            _reference_invoice.Clear();
            return true;
        }
        public bool ReferenceInvoiceAdd(SFurs_ReferenceInvoice data)
        {
            _reference_invoice.Add(data);
            return true;
        }
        public SFurs_ReferenceInvoice ReferenceInvoiceGet(int id)
        {
            return _reference_invoice[id];
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "SalesBookInvoice");
        }
        
        /// <summary>
        /// Children are appended in this order: TaxNumber, IssueDate, the identifier,
        /// BusinessPremiseID, CustomerVATNumber, InvoiceAmount, ReturnsAmount, PaymentAmount, each
        /// TaxesPerSeller, each ReferenceSalesBook, each ReferenceInvoice, SpecialNotes; moving any
        /// block changes the element order of the output.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement node = xml_document.CreateElement("fu", "TaxNumber", xml_namespace.LookupNamespace("fu"));
            node.InnerText = tax_number;
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "IssueDate", xml_namespace.LookupNamespace("fu"));
            // Invariant culture keeps the yyyy-MM-dd text the same on any host locale, and the
            // time of day is dropped.
            node.InnerText = issue_date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            root_node.AppendChild(node);
            
            // The identifier's own ToXml builds its element, named SalesBookIdentifier by default.
            if (sales_book_identifier != null)
            {
                XmlElement node2 = sales_book_identifier.ToXml(xml_document, xml_namespace);
                root_node.AppendChild(node2);
            }
            
            node = xml_document.CreateElement("fu", "BusinessPremiseID", xml_namespace.LookupNamespace("fu"));
            node.InnerText = business_premise_id;
            root_node.AppendChild(node);

            // CustomerVATNumber is optional, so null or empty leaves it out, while
            // BusinessPremiseID above is always written even when empty.
            if (!string.IsNullOrEmpty(customer_vat_number))
            {
                node = xml_document.CreateElement("fu", "CustomerVATNumber", xml_namespace.LookupNamespace("fu"));
                node.InnerText = customer_vat_number;
                root_node.AppendChild(node);
            }

            node = xml_document.CreateElement("fu", "InvoiceAmount", xml_namespace.LookupNamespace("fu"));
            // "0.00" gives two decimals and an integer digit, so 0.5 becomes "0.50" and 0
            // becomes "0.00"; Replace turns a culture comma into a point, e.g. "12,30" becomes
            // "12.30".
            node.InnerText = invoice_amount.ToString("0.00").Replace(',', '.');
            root_node.AppendChild(node);

            // ReturnsAmount is written only when non-zero, so 0 and a value never set look the
            // same; InvoiceAmount and PaymentAmount are always written, as 0.00 when zero.
            if (returns_amount != 0)
            {
                node = xml_document.CreateElement("fu", "ReturnsAmount", xml_namespace.LookupNamespace("fu"));
                node.InnerText = returns_amount.ToString("0.00").Replace(',', '.');
                root_node.AppendChild(node);
            }

            node = xml_document.CreateElement("fu", "PaymentAmount", xml_namespace.LookupNamespace("fu"));
            node.InnerText = payment_amount.ToString("0.00").Replace(',', '.');
            root_node.AppendChild(node);  
            
            // Unlike the two reference lists below, this loop has no null check, so
            // taxes_per_seller must hold a list, empty or not, when ToXml runs.
            foreach (si.renvilio.furs.SFurs_TaxesPerSeller furs_obj in taxes_per_seller)
            {
                XmlElement node2 = furs_obj.ToXml(xml_document, xml_namespace);
                root_node.AppendChild(node2);
            }

            // A null reference list is treated like an empty one and adds nothing.
            if (reference_sales_book != null)
            {
                foreach (si.renvilio.furs.SFurs_ReferenceSalesBook furs_obj in reference_sales_book)
                {
                    XmlElement node2 = furs_obj.ToXml(xml_document, xml_namespace);
                    root_node.AppendChild(node2);
                }
            }

            if (reference_invoice != null)
            {
                foreach (si.renvilio.furs.SFurs_ReferenceInvoice furs_obj in reference_invoice)
                {
                    XmlElement node2 = furs_obj.ToXml(xml_document, xml_namespace);
                    root_node.AppendChild(node2);
                }
            }

            // SpecialNotes is the last child and appears only when it has text.
            if (!string.IsNullOrEmpty(special_notes))
            {
                node = xml_document.CreateElement("fu", "SpecialNotes", xml_namespace.LookupNamespace("fu"));
                node.InnerText = special_notes;
                root_node.AppendChild(node);
            }
            
            return root_node;
        }
    }
}
