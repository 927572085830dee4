/*
 * Wraps a header plus either an invoice or a sales-book invoice into one request element that
 * carries an Id attribute. The choice field decides which body ToXml writes. Assigning either body
 * through its property switches choice to match, so the body assigned last wins. ToXml writes the
 * Id attribute first, then the header, then the chosen body.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Xml;
using System.Xml.Schema;

namespace si.renvilio.furs
{
	[Guid("F01788E9-FACD-4CA7-808A-3D37BFDC0D89")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_InvoiceRequest: _SFurs_InvoiceRequest, IFurs_Base
	{
		// General properties --------------------------------------------
		// Variables
		private SFurs_InvoiceRequest_Choice _choice = SFurs_InvoiceRequest_Choice.Invoice;

		// Properties
		public SFurs_InvoiceRequest_Choice choice { get { return _choice; } set { _choice = value; } }

		// Attributes ----------------------------------------------------
		private string _id = "data";
		/// <summary>
		/// header must be set before ToXml, which calls it without a null check.
		/// </summary>
		private SFurs_Header _header = null;
		private SFurs_Invoice _invoice = null;
		private SFurs_SalesBookInvoice _sales_book_invoice = null;
		// Constructors --------------------------------------------------
		public SFurs_InvoiceRequest(): base() { }
		public SFurs_InvoiceRequest(SFurs_Header header, SFurs_Invoice invoice): base()
		{
			this.header = header;
			this.invoice = invoice;
			this.choice = SFurs_InvoiceRequest_Choice.Invoice;
		}
		/// <summary>
		/// Sets choice to SalesBookInvoice. The invoice field stays null unless it is assigned
		/// later, and assigning it would switch choice back.
		/// </summary>
		public SFurs_InvoiceRequest(SFurs_Header header, SFurs_SalesBookInvoice sales_book_invoice)
		{
			this.header = header;
			this.sales_book_invoice = sales_book_invoice;
			this.choice = SFurs_InvoiceRequest_Choice.SalesBookInvoice;
		}
		// Properties ----------------------------------------------------
		public string id { get { return _id; } set { _id = value; } }
		public SFurs_Header header { get { return _header; } set { _header = value; } }
		/// <summary>
		/// Setting invoice, even to null, switches choice to Invoice. The other body is kept but is
		/// no longer written.
		/// </summary>
		public SFurs_Invoice invoice {  get { return _invoice; } set { _invoice = value; this.choice = SFurs_InvoiceRequest_Choice.Invoice; } }
		public SFurs_SalesBookInvoice sales_book_invoice {  get { return _sales_book_invoice; } set { _sales_book_invoice = value; this.choice = SFurs_InvoiceRequest_Choice.SalesBookInvoice; } }
		// Methods -------------------------------------------------------
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			return ToXml (xml_document, xml_namespace, "InvoiceRequest");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));

			// Id attribute
			XmlAttribute xml_id = xml_document.CreateAttribute ("Id");
			// Id defaults to "data". The attribute is created without a namespace prefix.
			xml_id.Value = this.id;
			xml_root.Attributes.Append (xml_id);

			// Header
			xml_root.AppendChild (this.header.ToXml (xml_document, xml_namespace));

			// Choice between Invoice or SalesBookInvoice
			if (this.choice == SFurs_InvoiceRequest_Choice.Invoice)
			{
				// Only one of the two branches can run, because choice holds a single value. The
				// chosen body must be non-null or this call throws.
				xml_root.AppendChild (this.invoice.ToXml (xml_document, xml_namespace));
			}
			if (this.choice == SFurs_InvoiceRequest_Choice.SalesBookInvoice)
			{
				xml_root.AppendChild (this.sales_book_invoice.ToXml (xml_document, xml_namespace));
			}

			return xml_root;
		}
	}
}
