/*
 * Carries an error code and message and converts them to and from an XML element with ErrorCode
 * and ErrorMessage children in the "fu" namespace. It is built either from two strings or by
 * parsing an element. ToXml always writes both children, even when they are empty.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [Guid("BD3514F6-8908-4866-A6AB-C0BF57C19A09"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class SFurs_Error : _SFurs_Error, IFurs_Base {
        // Fields
        private string _error_code = string.Empty;
        private string _error_message = string.Empty;

        // Methods
        public SFurs_Error() {
        }

        public SFurs_Error(string error_code, string error_message) {
            this.error_code = error_code;
            this.error_message = error_message;
        }

        /// <summary>
        /// Parsing happens in the constructor, so an object built this way is complete only if
        /// FromXml finished.
        /// </summary>
        public SFurs_Error(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            this.FromXml(xml_element, xml_namespace);
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "Error");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement element2 = xml_document.CreateElement("fu", "ErrorCode", xml_namespace.LookupNamespace("fu"));
            element2.InnerText = this.error_code;
            node.AppendChild(element2);
            XmlElement element3 = xml_document.CreateElement("fu", "ErrorMessage", xml_namespace.LookupNamespace("fu"));
            element3.InnerText = this.error_message;
            node.AppendChild(element3);
            return node;
        }

        public bool FromXml(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            // Takes the first ErrorCode found anywhere below the element; if there is none, the
            // list indexer returns null and reading InnerText throws, so both children are
            // required.
            XmlNode node = xml_element.GetElementsByTagName("ErrorCode", xml_namespace.LookupNamespace("fu"))[0];
            this.error_code = node.InnerText;
            // The two lookups are independent, so the order of the children in the input does not
            // matter.
            XmlNode node2 = xml_element.GetElementsByTagName("ErrorMessage", xml_namespace.LookupNamespace("fu"))[0];
            this.error_message = node2.InnerText;
            // Returns true whenever both lookups succeed; failures surface as exceptions, not as
            // false.
            return true;
        }

        // Properties
        public string error_code {
            get {
                return this._error_code;
            }
            set {
                this._error_code = value;
            }
        }

        public string error_message {
            get {
                return this._error_message;
            }
            set {
                this._error_message = value;
            }
        }
    }
}
