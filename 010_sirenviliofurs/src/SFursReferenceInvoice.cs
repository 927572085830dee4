/*
 * Points to an earlier invoice by its identifier and issue time, and writes both as an element in
 * the "fu" namespace. ToXml nests the identifier's own element first and then adds the issue time
 * as text.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace si.renvilio.furs
{
	[Guid("C488CF41-62B5-493C-B97D-0327920B6D2F")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_ReferenceInvoice: _SFurs_ReferenceInvoice, IFurs_Base
	{
		// Attributes ----------------------------------------------------
		private SFurs_ReferenceInvoiceIdentifier _reference_invoice_identifier = null;
		/// <summary>
		/// Defaults to DateTime.MinValue, and is written as 0001-01-01T00:00:00 if never set.
		/// </summary>
		private DateTime _reference_invoice_issue_date_time = DateTime.MinValue;
		// Constructors --------------------------------------------------
		public SFurs_ReferenceInvoice(): base () { }
		public SFurs_ReferenceInvoice(SFurs_ReferenceInvoiceIdentifier reference_invoice_identifier, DateTime reference_invoice_issue_date_time): base()
		{
			this.reference_invoice_identifier = reference_invoice_identifier;
			this.reference_invoice_issue_date_time = reference_invoice_issue_date_time;
		}
		// Properties ----------------------------------------------------
		public SFurs_ReferenceInvoiceIdentifier reference_invoice_identifier {  get { return _reference_invoice_identifier; } set { _reference_invoice_identifier = value; } }
		public DateTime reference_invoice_issue_date_time {  get { return _reference_invoice_issue_date_time; } set { _reference_invoice_issue_date_time = value; } }
		// Methods -------------------------------------------------------
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			// Default element name, used by SFurs_Invoice for each entry in its reference list.
			return ToXml (xml_document, xml_namespace, "ReferenceInvoice");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));
			
			// ReferenceInvoiceIdentifier
			XmlElement xml_reference_invoice_identifier = reference_invoice_identifier.ToXml (xml_document, xml_namespace);
			xml_root.AppendChild (xml_reference_invoice_identifier);

			// ReferenceInvoiceIssueDateTime
			XmlElement xml_reference_invoice_issue_date_time = xml_document.CreateElement ("fu", "ReferenceInvoiceIssueDateTime", xml_namespace.LookupNamespace("fu"));
			// Same invariant-culture pattern as the invoice's IssueDateTime, with no time-zone
			// offset and no fractional seconds.
			xml_reference_invoice_issue_date_time.InnerText = reference_invoice_issue_date_time.ToString ("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
			xml_root.AppendChild (xml_reference_invoice_issue_date_time);

			// Returned unattached, for the caller to append.
			return xml_root;
		}
	}
}
