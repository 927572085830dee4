/*
 * Holds the data of one invoice and writes it as an XML element in the "fu" namespace. Single
 * values are plain properties. The three repeating parts can be reached as a list, as an array
 * copy, or through Count, Clear, Add and Get methods. ToXml creates the root element and appends
 * the children in a fixed order. Nested parts are written by their own ToXml, and optional
 * children are left out when their value is empty, zero or false. The namespace manager passed in
 * must map the "fu" prefix, because every element takes its namespace from that lookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Numerics;

namespace si.renvilio.furs
{
	[Guid("740088A1-37A3-4F88-9916-71F84F2A18E9")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_Invoice: _SFurs_Invoice, IFurs_Base
	{
		// Attributes ----------------------------------------------------
		private string _tax_number = string.Empty;
		/// <summary>
		/// Defaults to DateTime.MinValue, and ToXml writes that value as 0001-01-01T00:00:00 if it
		/// is never set.
		/// </summary>
		private DateTime _issue_date_time = DateTime.MinValue;
		private string _numbering_structure = string.Empty;
		/// <summary>
		/// Null until set. ToXml calls its ToXml without a null check, so it must be assigned
		/// before serializing.
		/// </summary>
		private SFurs_InvoiceIdentifier _invoice_identifier = null;
		private string _customer_vat_number = string.Empty;
		/// <summary>
		/// Amounts stay as doubles and are rounded to two decimals only when written.
		/// </summary>
		private double _invoice_amount = 0;
		private double _returns_amount = 0;
		private double _payment_amount = 0;
		/// <summary>
		/// The lists start empty. The constructor and the list setters store the caller's instance
		/// rather than a copy, so later changes made through that reference show up here.
		/// </summary>
		private List<SFurs_TaxesPerSeller> _taxes_per_seller = new List<SFurs_TaxesPerSeller>();
		private string _operator_tax_number = string.Empty;
		private bool _foreign_operator = false;
		private string _protected_id = string.Empty;
		private bool _subsequent_submit = false;
		private List<SFurs_ReferenceInvoice> _reference_invoice = new List<SFurs_ReferenceInvoice>();
		private List<SFurs_ReferenceSalesBook> _reference_sales_book = new List<SFurs_ReferenceSalesBook>();
		private string _special_notes = string.Empty;
		// Constructors --------------------------------------------------
		public SFurs_Invoice(): base() { }
		public SFurs_Invoice(string tax_number, DateTime issue_date_time, string numbering_structure,
			SFurs_InvoiceIdentifier invoice_identifier, string customer_vat_number, double invoice_amount,
			double returns_amount, double payment_amount, List<SFurs_TaxesPerSeller> taxes_per_seller,
			string operator_tax_number, bool foreign_operator, string protected_id, bool subsequent_submit,
			List<SFurs_ReferenceInvoice> reference_invoice, List<SFurs_ReferenceSalesBook> reference_sales_book,
			string special_notes): base()
		{
			// Each argument goes through its property setter. A null list argument leaves that
			// collection null, and its Count, Clear, Add and Get methods then throw.
			this.tax_number = tax_number;
			this.issue_date_time = issue_date_time;
			this.numbering_structure = numbering_structure;
			this.invoice_identifier = invoice_identifier;
			this.customer_vat_number = customer_vat_number;
			this.invoice_amount = invoice_amount;
			this.returns_amount = returns_amount;
			this.payment_amount = payment_amount;
			// A null taxes_per_seller also makes ToXml throw. The two reference lists are skipped
			// by ToXml when they are null.
			this.taxes_per_seller = taxes_per_seller;
			this.operator_tax_number = operator_tax_number;
			this.foreign_operator = foreign_operator;
			this.protected_id = protected_id;
			this.subsequent_submit = subsequent_submit;
			this.reference_invoice = reference_invoice;
			this.reference_sales_book = reference_sales_book;
			this.special_notes = special_notes;
		}
		// Properties ----------------------------------------------------
		public string tax_number { get { return _tax_number; } set { _tax_number = value; } }
		public DateTime issue_date_time { get { return _issue_date_time; } set { _issue_date_time = value; } }
		public string numbering_structure { get { return _numbering_structure; } set { _numbering_structure = value; } }
		public SFurs_InvoiceIdentifier invoice_identifier { get { return _invoice_identifier; } set { _invoice_identifier = value; } }
		public string customer_vat_number {  get { return _customer_vat_number; } set { _customer_vat_number = value; } }
		public double invoice_amount { get { return _invoice_amount; } set { _invoice_amount = value; } }
		public double returns_amount { get { return _returns_amount; } set { _returns_amount = value; } }
		public double payment_amount { get { return _payment_amount; } set { _payment_amount = value; } }
		public List<SFurs_TaxesPerSeller> taxes_per_seller { get { return _taxes_per_seller; } set { _taxes_per_seller = value; } }
		/// <summary>
		/// Array view of the same data. Get returns a new array on each call, so changing that
		/// array does not change the list. Set copies the array into a new list, and a null array
		/// makes the List constructor throw ArgumentNullException.
		/// </summary>
		public SFurs_TaxesPerSeller[] taxes_per_seller_array { get { return taxes_per_seller.ToArray(); } set { taxes_per_seller = new List<SFurs_TaxesPerSeller>(value); } }
		public string operator_tax_number { get { return _operator_tax_number; } set { _operator_tax_number = value; } }
		public bool foreign_operator { get { return _foreign_operator; } set { _foreign_operator = value; } }
		public string protected_id { get { return _protected_id; } set { _protected_id = value; } }
		public bool subsequent_submit { get { return _subsequent_submit; } set { _subsequent_submit = value; } }
		public List<SFurs_ReferenceInvoice> reference_invoice { get { return _reference_invoice; } set { _reference_invoice = value; } }
		/// <summary>
		/// Copies on get and on set, the same way as taxes_per_seller_array.
		/// </summary>
		public SFurs_ReferenceInvoice[] reference_invoice_array { get { return reference_invoice.ToArray(); } set { reference_invoice = new List<SFurs_ReferenceInvoice>(value); } }
		public List<SFurs_ReferenceSalesBook> reference_sales_book { get { return _reference_sales_book; } set { _reference_sales_book = value; } }
		/// <summary>
		/// Copies on get and on set, the same way as taxes_per_seller_array.
		/// </summary>
		public SFurs_ReferenceSalesBook[] reference_sales_book_array { get { return reference_sales_book.ToArray(); } set { reference_sales_book = new List<SFurs_ReferenceSalesBook>(value); } }
		public string special_notes { get { return _special_notes; } set { _special_notes = value; } }
		// Methods -------------------------------------------------------
		public int TaxesPerSellerCount ()
		{
			// Reads the field directly, so it counts whatever list a setter last assigned.
			return _taxes_per_seller.Count;
		}
		public bool TaxesPerSellerClear ()
		{
			// Empties the list in place, which also affects any caller holding the same list
			// reference. Always returns true.
			_taxes_per_seller.Clear ();
			return true;
		}
		public bool TaxesPerSellerAdd (SFurs_TaxesPerSeller data)
		{
			// Appends at the end without checks. Null and duplicate entries are kept and are later
			// serialized in insertion order. Always returns true.
			_taxes_per_seller.Add (data);
			return true;
		}
		public SFurs_TaxesPerSeller TaxesPerSellerGet (int id)
		{
			// Index is zero-based. An index below 0, or at or past the count, throws
			// ArgumentOutOfRangeException.
			return _taxes_per_seller [id];
		}
		/// <summary>
		/// The reference-invoice and reference-sales-book methods below work like the
		/// taxes-per-seller ones: they use the same in-place list and the same index rules, and
		/// they also return true.
		/// </summary>
		public int ReferenceInvoiceCount ()
		{
			return _reference_invoice.Count;
		}
		public bool ReferenceInvoiceClear ()
		{
			_reference_invoice.Clear ();
			return true;
		}
		public bool ReferenceInvoiceAdd (SFurs_ReferenceInvoice data)
		{
			_reference_invoice.Add (data);
			return true;
		}
		public SFurs_ReferenceInvoice ReferenceInvoiceGet (int id)
		{
			return _reference_invoice [id];
		}
		public int ReferenceSalesBookCount ()
		{
			return _reference_sales_book.Count;
		}
		public bool ReferenceSalesBookClear ()
		{
			_reference_sales_book.Clear ();
			return true;
		}
		public bool ReferenceSalesBookAdd (SFurs_ReferenceSalesBook data)
		{
			_reference_sales_book.Add (data);
			return true;
		}
		public SFurs_ReferenceSalesBook ReferenceSalesBookGet (int id)
		{
			return _reference_sales_book [id];
		}
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			// Uses "Invoice" as the element name. The overload below lets the same content be
			// written under another name.
			return ToXml (xml_document, xml_namespace, "Invoice");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));

			// TaxNumber
			XmlElement xml_tax_number = xml_document.CreateElement ("fu", "TaxNumber", xml_namespace.LookupNamespace("fu"));
			// TaxNumber is always written, giving an empty element when the value is empty.
			xml_tax_number.InnerText = tax_number;
			xml_root.AppendChild (xml_tax_number);

			// IssueDateTime
			XmlElement xml_issue_date = xml_document.CreateElement ("fu", "IssueDateTime", xml_namespace.LookupNamespace("fu"));
			// The invariant culture keeps digits and separators fixed whatever the machine's
			// locale. No time-zone offset and no fractional seconds are written.
			xml_issue_date.InnerText = issue_date_time.ToString ("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			xml_root.AppendChild (xml_issue_date);

			// NumberingStructure
			XmlElement xml_numbering_structure = xml_document.CreateElement ("fu", "NumberingStructure", xml_namespace.LookupNamespace("fu"));
			xml_numbering_structure.InnerText = numbering_structure;
			xml_root.AppendChild (xml_numbering_structure);

			// InvoiceIdentifier
			XmlElement xml_invoice_identifier = invoice_identifier.ToXml (xml_document, xml_namespace);
			// The identifier element gets the default name chosen by SFurs_InvoiceIdentifier.
			xml_root.AppendChild (xml_invoice_identifier);

			// CustomerVATNumber
			if (!string.IsNullOrEmpty(customer_vat_number))
			{
				// CustomerVATNumber is written only when the string is neither null nor empty.
				XmlElement xml_customer_vat_number = xml_document.CreateElement ("fu", "CustomerVATNumber", xml_namespace.LookupNamespace("fu"));
				xml_customer_vat_number.InnerText = customer_vat_number;
				xml_root.AppendChild (xml_customer_vat_number);
			}

			// InvoiceAmount
			XmlElement xml_invoice_amount = xml_document.CreateElement ("fu", "InvoiceAmount", xml_namespace.LookupNamespace("fu"));
			// "0.00" keeps the leading zero and the comma is replaced for cultures that use it as
			// the decimal mark: 0.5 gives "0.50" and 12.345 gives "12.35". Zero gives "0.00".
			xml_invoice_amount.InnerText = invoice_amount.ToString ("0.00").Replace (',', '.');
			xml_root.AppendChild (xml_invoice_amount);

			// ReturnsAmount
			if (returns_amount != 0)
			{
				// ReturnsAmount is left out only when it is exactly zero. Any nonzero value is
				// written, including a negative one or a tiny one such as 0.001 that formats as
				// "0.00".
				XmlElement xml_returns_amount = xml_document.CreateElement ("fu", "ReturnsAmount", xml_namespace.LookupNamespace("fu"));
				xml_returns_amount.InnerText = returns_amount.ToString ("0.00").Replace (',', '.');
				xml_root.AppendChild (xml_returns_amount);
			}

			// PaymentAmount
			XmlElement xml_payment_amount = xml_document.CreateElement ("fu", "PaymentAmount", xml_namespace.LookupNamespace("fu"));
			// PaymentAmount is always written, with the same formatting as InvoiceAmount.
			xml_payment_amount.InnerText = payment_amount.ToString ("0.00").Replace (',', '.');
			xml_root.AppendChild (xml_payment_amount);

			// TaxesPerSeller
			foreach (SFurs_TaxesPerSeller i in taxes_per_seller)
			{
				// Each entry becomes its own element, in list order. An empty list writes nothing,
				// and a null entry throws here because there is no check.
				XmlElement xml_tax_per_seller = i.ToXml (xml_document, xml_namespace);
				xml_root.AppendChild (xml_tax_per_seller);
			}

			// OperatorTaxNumber
			if (!string.IsNullOrEmpty(operator_tax_number))
			{
				// Left out when null or empty.
				XmlElement xml_operator_tax_number = xml_document.CreateElement ("fu", "OperatorTaxNumber", xml_namespace.LookupNamespace("fu"));
				xml_operator_tax_number.InnerText = operator_tax_number;
				xml_root.AppendChild (xml_operator_tax_number);
			}

			// ForeignOperator
			if (foreign_operator)
			{
				XmlElement xml_foreign_operator = xml_document.CreateElement ("fu", "ForeignOperator", xml_namespace.LookupNamespace("fu"));
				// Written as "1" only when true. When false the element is left out, not written
				// as 0.
				xml_foreign_operator.InnerText = "1";
				xml_root.AppendChild (xml_foreign_operator);
			}

			// ProtectedID
			XmlElement xml_protected_id = xml_document.CreateElement ("fu", "ProtectedID", xml_namespace.LookupNamespace("fu"));
			// ProtectedID is always written, and is empty if never set.
			xml_protected_id.InnerText = protected_id;
			xml_root.AppendChild (xml_protected_id);

			// SubsequentSubmit
			if (subsequent_submit)
			{
				XmlElement xml_subsequent_submit = xml_document.CreateElement ("fu", "SubsequentSubmit", xml_namespace.LookupNamespace("fu"));
				// Follows the same presence rule as ForeignOperator.
				xml_subsequent_submit.InnerText = "1";
				xml_root.AppendChild (xml_subsequent_submit);
			}

			// ReferenceInvoice
			if (reference_invoice != null)
			{
				// A null list is skipped entirely. Otherwise entries are written in list order.
				foreach (SFurs_ReferenceInvoice i in reference_invoice)
				{
					XmlElement xml_reference_invoice = i.ToXml (xml_document, xml_namespace);
					xml_root.AppendChild (xml_reference_invoice);
				}
			}

			// ReferenceSalesBook
			if (reference_sales_book != null)
			{
				foreach (SFurs_ReferenceSalesBook i in reference_sales_book)
				{
					XmlElement xml_reference_sales_book = i.ToXml (xml_document, xml_namespace);
					xml_root.AppendChild (xml_reference_sales_book);
				}
			}

			// SpecialNotes
			if (!string.IsNullOrEmpty(special_notes))
			{
				// The order of these appends sets the element order in the output, so moving a
				// block changes the XML layout.
				XmlElement xml_special_notes = xml_document.CreateElement ("fu", "SpecialNotes", xml_namespace.LookupNamespace("fu"));
				xml_special_notes.InnerText = special_notes;
				xml_root.AppendChild (xml_special_notes);
			}

			// The element is created by xml_document but not attached to it, so the caller decides
			// where it goes.
			return xml_root;
		}
	}
}
