/*
 * Mirrors the echo request for the reply: FromXml reads the element's text into echo_response, and
 * ToXml writes it back as the text of a single "fu" element, named EchoResponse by default.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ClassInterface(ClassInterfaceType.None), Guid("DC03048B-A4B3-4723-9C06-955767066E25"), ComVisible(true)]
    public class SFurs_EchoResponse : _SFurs_EchoResponse, IFurs_Base {
        // Fields
        private string _echo_response = string.Empty;

        // Methods
        public SFurs_EchoResponse() {
        }

        /// <summary>
        /// Builds the object directly from a received element; the element's name is not checked.
        /// </summary>
        public SFurs_EchoResponse(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            this.FromXml(xml_element, xml_namespace);
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "EchoResponse");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            node.InnerText = this.echo_response;
            return node;
        }

        public bool FromXml(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            // InnerText concatenates the text of all descendants, so if the element had child
            // elements their text would be joined into one string; an element with no text yields
            // "".
            this.echo_response = xml_element.InnerText;
            return true;
        }

        // Properties
        public string echo_response {
            get {
                return this._echo_response;
            }
            set {
                this._echo_response = value;
            }
        }
    }
}
