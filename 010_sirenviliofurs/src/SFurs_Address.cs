/*
 * Models a postal address and turns it into an XML element in the namespace bound to the "fu"
 * prefix. The caller supplies the XmlDocument that owns the new nodes and an XmlNamespaceManager
 * that must map "fu". ToXml builds a wrapper element and appends one child per field in a fixed
 * order, so the object only needs its properties set, through the constructor or one at a time,
 * before serialization.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ClassInterface(ClassInterfaceType.None), Guid("8DAE9FBA-6653-4CAC-8E95-BC9A475B3B62"), ComVisible(true)]
    public class SFurs_Address : _SFurs_Address, IFurs_Base {
        // Fields
        private string _street = string.Empty;
        private string _house_number = string.Empty;
        private string _house_number_additional = string.Empty;
        private string _community = string.Empty;
        private string _city = string.Empty;
        private string _postal_code = string.Empty;

        // Methods
        public SFurs_Address() {
        }

        /// <summary>
        /// Assigns through the properties rather than the fields; since the setters only store the
        /// value, passing null here replaces the empty-string default with null.
        /// </summary>
        public SFurs_Address(string street, string house_number, string house_number_additional, string community, string city, string postal_code) {
            this.street = street;
            this.house_number = house_number;
            this.house_number_additional = house_number_additional;
            this.community = community;
            this.city = city;
            this.postal_code = postal_code;
        }

        /// <summary>
        /// Defaults the wrapper name to "Address"; the three-argument overload lets an enclosing
        /// type reuse the same children under another element name.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "Address");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            // The prefix "fu" is written literally and the namespace URI comes from the manager,
            // so the element is named fu:root_name. Nodes are created by xml_document but are not
            // attached to it, which leaves their placement to the caller.
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement element2 = xml_document.CreateElement("fu", "Street", xml_namespace.LookupNamespace("fu"));
            element2.InnerText = this.street;
            node.AppendChild(element2);
            XmlElement element3 = xml_document.CreateElement("fu", "HouseNumber", xml_namespace.LookupNamespace("fu"));
            element3.InnerText = this.house_number;
            node.AppendChild(element3);
            // HouseNumberAdditional is the only optional child and is skipped when the value is
            // null or empty, whereas an empty street or city still produces an empty element.
            if (!string.IsNullOrEmpty(this.house_number_additional)) {
                XmlElement element4 = xml_document.CreateElement("fu", "HouseNumberAdditional", xml_namespace.LookupNamespace("fu"));
                element4.InnerText = this.house_number_additional;
                node.AppendChild(element4);
            }
            XmlElement element5 = xml_document.CreateElement("fu", "Community", xml_namespace.LookupNamespace("fu"));
            element5.InnerText = this.community;
            node.AppendChild(element5);
            XmlElement element6 = xml_document.CreateElement("fu", "City", xml_namespace.LookupNamespace("fu"));
            element6.InnerText = this.city;
            node.AppendChild(element6);
            // The append order fixes the child order in the output: Street, HouseNumber, the
            // optional HouseNumberAdditional, Community, City, PostalCode.
            XmlElement element7 = xml_document.CreateElement("fu", "PostalCode", xml_namespace.LookupNamespace("fu"));
            element7.InnerText = this.postal_code;
            node.AppendChild(element7);
            return node;
        }

        // Properties
        public string street {
            get {
                return this._street;
            }
            set {
                this._street = value;
            }
        }

        public string house_number {
            get {
                return this._house_number;
            }
            set {
                this._house_number = value;
            }
        }

        public string house_number_additional {
            get {
                return this._house_number_additional;
            }
            set {
                this._house_number_additional = value;
            }
        }

        public string community {
            get {
                return this._community;
            }
            set {
                this._community = value;
            }
        }

        public string city {
            get {
                return this._city;
            }
            set {
                this._city = value;
            }
        }

        public string postal_code {
            get {
                return this._postal_code;
            }
            set {
                this._postal_code = value;
            }
        }
    }
}
