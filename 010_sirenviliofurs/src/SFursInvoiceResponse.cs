/*
 * Represents the reply to an invoice submission: an Id, a header, and optionally a unique invoice
 * id or an error. It is mostly filled by FromXml, which the XML constructor calls. ToXml writes
 * back only the Id attribute and the header. The unique invoice id and the error are read in but
 * not serialized.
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
	[Guid("80AD7190-8FEA-4A21-B761-32CDB651FDB2")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_InvoiceResponse : _SFurs_InvoiceResponse, IFurs_Base
	{
		// ------ Attributes ------------------------------------------
		private string _id = string.Empty;
		private SFurs_Header _header = null;
		private string _unique_invoice_id = string.Empty;
		/// <summary>
		/// Stays null unless FromXml finds an Error element.
		/// </summary>
		private SFurs_Error _error = null;
		// ------ Constructors ----------------------------------------
		public SFurs_InvoiceResponse():base() { }
		public SFurs_InvoiceResponse(string id, SFurs_Header header):base()
		{
			this.id = id;
			this.header = header;
		}
		public SFurs_InvoiceResponse(XmlElement xml_element, XmlNamespaceManager xml_namespace):base()
		{
			this.FromXml (xml_element, xml_namespace);
		}
		// ------ Properties ------------------------------------------
		public string id { get { return _id; } set { _id = value; } }
		public SFurs_Header header { get { return _header; } set { _header = value; } }
		public string unique_invoice_id { get { return _unique_invoice_id; } set { _unique_invoice_id = value; } }
		public SFurs_Error error { get { return _error; } set { _error = value; } }
		// ------ Functions -------------------------------------------
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			return ToXml (xml_document, xml_namespace, "InvoiceResponse");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace ("fu"));

			// Id attribute
			XmlAttribute xml_id_att = xml_document.CreateAttribute ("Id");
			xml_id_att.InnerText = id;
			xml_root.Attributes.Append (xml_id_att);

			// Header
			xml_root.AppendChild (this.header.ToXml (xml_document, xml_namespace));

			return xml_root;
		}
		public bool FromXml(XmlElement xml_element, XmlNamespaceManager xml_namespace)
		{
			XmlAttribute xml_id = xml_element.Attributes ["Id"];
			// The Id attribute must be present. If it is missing, the attribute lookup returns
			// null and reading InnerText throws.
			this.id = xml_id.InnerText;

			XmlNodeList xml_node_list = null;
			// Header
			xml_node_list = xml_element.GetElementsByTagName ("Header", xml_namespace.LookupNamespace("fu"));
			if (xml_node_list.Count > 0)
			{
				// When an element is absent, the matching field keeps its current value. So
				// calling FromXml again keeps values for anything the new XML lacks.
				this.header = new SFurs_Header ((XmlElement)xml_node_list [0], xml_namespace);
			}

			// Unique invoice id - optional
			xml_node_list = null;
			xml_node_list = xml_element.GetElementsByTagName ("UniqueInvoiceID", xml_namespace.LookupNamespace("fu"));
			if (xml_node_list.Count > 0)
			{
				this.unique_invoice_id = xml_node_list [0].InnerText;
			}

			// Error - optional
			xml_node_list = null;
			xml_node_list = xml_element.GetElementsByTagName ("Error", xml_namespace.LookupNamespace("fu"));
			if(xml_node_list.Count > 0)
			{
				// Only the first Error element is read. Any others are ignored.
				this.error = new SFurs_Error ((XmlElement)xml_node_list [0], xml_namespace);
			}

			// Release objects
			xml_node_list = null;

			// Always returns true. Failures surface as exceptions instead.
			return true;
		}
	}
}
