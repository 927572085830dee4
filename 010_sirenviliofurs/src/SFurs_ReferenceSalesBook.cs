/*
 * Models a reference to an earlier sales book entry and writes it as XML, with the identifier
 * object supplying its own child element and the issue date added after it as a plain date.
 * Callers fill the object, then call ToXml with a document and a namespace manager that maps the
 * fu prefix.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("76A22188-41C2-4C32-BF7B-85A5D1216A1C"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_ReferenceSalesBook : _SFurs_ReferenceSalesBook, IFurs_Base
    {
        /// <summary>
        /// Starts null, so it must be set through the constructor or the property before ToXml
        /// runs, since ToXml calls into it without a check.
        /// </summary>
        private SFurs_ReferenceSalesBookIdentifier _reference_sales_book_identifier = null;
        /// <summary>
        /// If it is left at DateTime.MinValue it is written as 0001-01-01.
        /// </summary>
        private DateTime _reference_sales_book_issue_date = DateTime.MinValue;

        public SFurs_ReferenceSalesBook() { }
        public SFurs_ReferenceSalesBook(SFurs_ReferenceSalesBookIdentifier reference_sales_book_identifier, DateTime reference_sales_book_issue_date)
        {
            this.reference_sales_book_identifier = reference_sales_book_identifier;
            this.reference_sales_book_issue_date = reference_sales_book_issue_date;
        }
   
        public SFurs_ReferenceSalesBookIdentifier reference_sales_book_identifier
        {
            get { return _reference_sales_book_identifier; }
            set { _reference_sales_book_identifier = value; }
        }

        public System.DateTime reference_sales_book_issue_date
        {
            get { return _reference_sales_book_issue_date; }
            set { _reference_sales_book_issue_date = value; }
        }
        
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "ReferenceSalesBook");
        }
        
        /// <summary>
        /// root_name lets a parent place the same content under another element name; the
        /// two-argument form uses ReferenceSalesBook.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement node = reference_sales_book_identifier.ToXml(xml_document, xml_namespace);
            root_node.AppendChild(node);

            node = xml_document.CreateElement("fu", "ReferenceSalesBookIssueDate", xml_namespace.LookupNamespace("fu"));
            // Invariant culture and a fixed pattern keep the text the same on any host locale, and
            // any time of day is dropped.
            node.InnerText = reference_sales_book_issue_date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            root_node.AppendChild(node);
            
            return root_node;
        }
    }
}
