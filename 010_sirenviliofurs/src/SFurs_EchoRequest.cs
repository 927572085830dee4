/*
 * Carries one text value and writes it as the text content of a single element in the "fu"
 * namespace, named EchoRequest by default, with no child elements.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ComVisible(true), Guid("A18BA7B0-AF6B-4BBD-8F2F-B7BD7B6A0170"), ClassInterface(ClassInterfaceType.None)]
    public class SFurs_EchoRequest : _SFurs_EchoRequest, IFurs_Base {
        // Fields
        private string _echo_request = string.Empty;

        // Methods
        public SFurs_EchoRequest() {
        }

        /// <summary>
        /// The value is stored as given; with the empty default, ToXml produces an empty element.
        /// </summary>
        public SFurs_EchoRequest(string echo_request) {
            this.echo_request = echo_request;
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "EchoRequest");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            // Setting InnerText replaces any children with one text node, and characters such as <
            // and & are escaped when the document is saved.
            node.InnerText = this.echo_request;
            return node;
        }

        // Properties
        public string echo_request {
            get {
                return this._echo_request;
            }
            set {
                this._echo_request = value;
            }
        }
    }
}
