/*
 * Reads a reply to a business-premise request from XML and can write part of it back. FromXml
 * takes the Id attribute and looks for a Header and an Error anywhere below the element, building
 * each from its own XML constructor when one is found. ToXml writes only the Id and the header, so
 * a parsed error is not included.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [Guid("8EC92187-D6AE-4FC2-8FA9-D1D50975E1CA"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class SFurs_BusinessPremiseResponse : _SFurs_BusinessPremiseResponse, IFurs_Base {
        // Fields
        private string _id = string.Empty;
        private SFurs_Header _header = null;
        private SFurs_Error _error = null;

        // Methods
        public SFurs_BusinessPremiseResponse() {
        }

        public SFurs_BusinessPremiseResponse(string id, SFurs_Header header) {
            this.id = id;
            this.header = header;
        }

        /// <summary>
        /// Parsing happens at once, so any exception from FromXml, such as the one raised when Id
        /// is missing, escapes the constructor.
        /// </summary>
        public SFurs_BusinessPremiseResponse(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            this.FromXml(xml_element, xml_namespace);
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "BusinessPremiseResponse");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlAttribute attribute = xml_document.CreateAttribute("Id");
            attribute.InnerText = this.id;
            node.Attributes.Append(attribute);
            node.AppendChild(this.header.ToXml(xml_document, xml_namespace));
            return node;
        }

        public bool FromXml(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            // Expects an Id attribute with no namespace; if it is absent the lookup yields null
            // and reading InnerText throws.
            XmlAttribute attribute = xml_element.Attributes["Id"];
            this.id = attribute.InnerText;
            XmlNodeList elementsByTagName = null;
            // GetElementsByTagName searches every descendant, not only direct children, and only
            // the first match in document order is used.
            elementsByTagName = xml_element.GetElementsByTagName("Header", xml_namespace.LookupNamespace("fu"));
            if (elementsByTagName.Count > 0) {
                this.header = new SFurs_Header((XmlElement) elementsByTagName[0], xml_namespace);
            }
            elementsByTagName = null;
            elementsByTagName = xml_element.GetElementsByTagName("Error", xml_namespace.LookupNamespace("fu"));
            // When no Error element is present, error keeps its previous value, which is null for
            // a freshly built object, so callers can test it for null to see whether one was
            // returned.
            if (elementsByTagName.Count > 0) {
                this.error = new SFurs_Error((XmlElement) elementsByTagName[0], xml_namespace);
            }
            elementsByTagName = null;
            // The return value is true on every path that does not throw.
            return true;
        }

        // Properties
        public string id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }

        public SFurs_Header header {
            get {
                return this._header;
            }
            set {
                this._header = value;
            }
        }

        public SFurs_Error error {
            get {
                return this._error;
            }
            set {
                this._error = value;
            }
        }
    }
}
