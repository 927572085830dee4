/*
 * Holds the invoice, set and serial numbers of a sales book entry and turns them into an XML
 * element; SFurs_SalesBookInvoice calls the two-argument ToXml when it has an identifier and
 * places the result right after its IssueDate. The output has the same three children as the
 * reference identifier, under a SalesBookIdentifier root by default.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("E303A5A1-4238-49C5-96C5-25127D44957E"),
ClassInterface(ClassInterfaceType.None),
ComVisible(true)]
    public class SFurs_SalesBookIdentifier : _SFurs_SalesBookIdentifier, IFurs_Base
    {
        /// <summary>
        /// Empty-string defaults mean a part that was never set is emitted as an empty element
        /// rather than skipped.
        /// </summary>
        private string _invoice_number = string.Empty;
        private string _set_number = string.Empty;
        private string _serial_number = string.Empty;

        public SFurs_SalesBookIdentifier() { }
        /// <summary>
        /// Stores the arguments as given, without checks.
        /// </summary>
        public SFurs_SalesBookIdentifier(string invoice_number, string set_number, string serial_number)
        {
            this.invoice_number = invoice_number;
            this.set_number = set_number;
            this.serial_number = serial_number;
        }

        public string invoice_number
        {
            get { return _invoice_number; }
            set { _invoice_number = value; }
        }

        public string set_number
        {
            get { return _set_number; }
            set { _set_number = value; }
        }

        public string serial_number
        {
            get { return _serial_number; }
            set { _serial_number = value; }
        }
        
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "SalesBookIdentifier");
        }

        /// <summary>
        /// The children are appended in a fixed order, InvoiceNumber, SetNumber, SerialNumber, and
        /// none is left out even when its text is empty.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement node = xml_document.CreateElement("fu", "InvoiceNumber", xml_namespace.LookupNamespace("fu"));
            node.InnerText = invoice_number;
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "SetNumber", xml_namespace.LookupNamespace("fu"));
            node.InnerText = set_number;
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "SerialNumber", xml_namespace.LookupNamespace("fu"));
            node.InnerText = serial_number;
            root_node.AppendChild(node);
            
            return root_node;
        }
    }
}
