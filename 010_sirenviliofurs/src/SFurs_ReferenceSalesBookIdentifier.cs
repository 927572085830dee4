/*
 * Holds the three text parts that identify a referenced sales book entry and writes them as XML.
 * ToXml emits InvoiceNumber, SetNumber and SerialNumber, in that order, under one root element in
 * the fu namespace, and SFurs_ReferenceSalesBook calls its two-argument form to build its first
 * child.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("2565F42E-CAB2-4D7A-A6DB-3DFEBEA9C0A7"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_ReferenceSalesBookIdentifier : _SFurs_ReferenceSalesBookIdentifier, IFurs_Base
    {
        /// <summary>
        /// The three parts start as empty strings, so a part that was never set still produces its
        /// element, just with no text.
        /// </summary>
        private string _invoice_number = string.Empty;
        private string _set_number = string.Empty;
        private string _serial_number = string.Empty;

        public SFurs_ReferenceSalesBookIdentifier() { }
        /// <summary>
        /// Values are stored as given, with no check of content or format.
        /// </summary>
        public SFurs_ReferenceSalesBookIdentifier(string invoice_number, string set_number, string serial_number)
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
            return ToXml(xml_document, xml_namespace, "ReferenceSalesBookIdentifier");
        }

        /// <summary>
        /// Every child is always written, whatever its value; text goes in through InnerText, so
        /// characters such as &amp; or &lt; are escaped by the XML library rather than read as
        /// markup.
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
