/*
 * Holds the three parts that identify an invoice (premise, device and number) and writes them as
 * an element in the "fu" namespace. ToXml creates the root, then appends BusinessPremiseID,
 * ElectronicDeviceID and InvoiceNumber in that order. Each value is written as plain text, with no
 * formatting and no checks.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace si.renvilio.furs
{
	[Guid("260E19E7-F311-41FF-8D84-BF27429B3E49")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_InvoiceIdentifier: _SFurs_InvoiceIdentifier, IFurs_Base
	{
		// Attributes ----------------------------------------------------
		private string _business_premise_id = string.Empty;
		/// <summary>
		/// All three fields default to empty strings.
		/// </summary>
		private string _electronic_device_id = string.Empty;
		private string _invoice_number = string.Empty;
		// Constructors --------------------------------------------------
		public SFurs_InvoiceIdentifier(): base() { }
		public SFurs_InvoiceIdentifier(string business_premise_id, string electronic_device_id, string invoice_number): base()
		{
			this.business_premise_id = business_premise_id;
			this.electronic_device_id = electronic_device_id;
			this.invoice_number = invoice_number;
		}
		// Properties ----------------------------------------------------
		public string business_premise_id {  get { return _business_premise_id; } set { _business_premise_id = value; } }
		public string electronic_device_id {  get { return _electronic_device_id; } set { _electronic_device_id = value; } }
		public string invoice_number {  get { return _invoice_number; } set { _invoice_number = value; } }
		// Methods -------------------------------------------------------
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			// Uses the default element name "InvoiceIdentifier", which is the name SFurs_Invoice
			// gets because it calls this overload.
			return ToXml (xml_document, xml_namespace, "InvoiceIdentifier");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));

			// BusinessPremiseID
			XmlElement xml_business_premise_id = xml_document.CreateElement ("fu", "BusinessPremiseID", xml_namespace.LookupNamespace("fu"));
			// All three children are always written. An unset value gives an empty element.
			xml_business_premise_id.InnerText = business_premise_id;
			xml_root.AppendChild (xml_business_premise_id);

			// ElectronicDeviceID
			XmlElement xml_electronic_device_id = xml_document.CreateElement ("fu", "ElectronicDeviceID", xml_namespace.LookupNamespace("fu"));
			xml_electronic_device_id.InnerText = electronic_device_id;
			xml_root.AppendChild (xml_electronic_device_id);

			// InvoiceNumber
			XmlElement xml_invoice_number = xml_document.CreateElement ("fu", "InvoiceNumber", xml_namespace.LookupNamespace("fu"));
			// InvoiceNumber is copied as given, so any padding or leading zeros in the string are
			// kept.
			xml_invoice_number.InnerText = invoice_number;
			xml_root.AppendChild (xml_invoice_number);

			// Returned unattached, and the caller appends it.
			return xml_root;
		}
	}
}
