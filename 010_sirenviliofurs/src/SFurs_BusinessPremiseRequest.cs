/*
 * Wraps a header and a business premise in one request element that carries an Id attribute, so
 * the whole request serializes with a single ToXml call. Each part is written by its own ToXml,
 * header first, and both must be assigned beforehand.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [Guid("58FCB63B-9BFE-44CB-BA32-897BEE3F5C7D"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class SFurs_BusinessPremiseRequest : _SFurs_BusinessPremiseRequest, IFurs_Base {
        // Fields
        private string _id = "data";
        private SFurs_Header _header = null;
        private SFurs_BusinessPremise _business_premise = null;

        // Methods
        public SFurs_BusinessPremiseRequest() {
        }

        /// <summary>
        /// Both objects are stored by reference, so changes made to them afterwards still show up
        /// in the XML.
        /// </summary>
        public SFurs_BusinessPremiseRequest(SFurs_Header header, SFurs_BusinessPremise business_premise) {
            this.header = header;
            this.business_premise = business_premise;
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "BusinessPremiseRequest");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            // CreateAttribute with one name makes an attribute with no prefix or namespace, so it
            // appears as a plain Id on the fu-prefixed element.
            XmlAttribute attribute = xml_document.CreateAttribute("Id");
            attribute.InnerText = this.id;
            node.Attributes.Append(attribute);
            node.AppendChild(this.header.ToXml(xml_document, xml_namespace));
            node.AppendChild(this.business_premise.ToXml(xml_document, xml_namespace));
            return node;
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

        public SFurs_BusinessPremise business_premise {
            get {
                return this._business_premise;
            }
            set {
                this._business_premise = value;
            }
        }
    }
}
