/*
 * Models a message header made of an ID and a timestamp, written as MessageID and DateTime
 * children in the "fu" namespace and read back from such an element. A header built with no
 * arguments already has a fresh ID and the current local time, so it can be serialized at once.
 * The other constructors overwrite those values.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("43D209E9-1A50-4A06-878F-D3CA05E33B70")]
    public class SFurs_Header : _SFurs_Header, IFurs_Base {
        // Fields
        private string _message_id = Guid.NewGuid().ToString().ToLower();
        /// <summary>
        /// The time is captured when the object is created, not when ToXml runs, so a header kept
        /// and serialized later carries its creation time.
        /// </summary>
        private DateTime _date_time = DateTime.Now;

        // Methods
        public SFurs_Header() {
        }

        public SFurs_Header(string message_id, DateTime date_time) {
            this.message_id = message_id;
            this.date_time = date_time;
        }

        public SFurs_Header(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            this.FromXml(xml_element, xml_namespace);
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "Header");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement element2 = xml_document.CreateElement("fu", "MessageID", xml_namespace.LookupNamespace("fu"));
            element2.InnerText = this.message_id;
            node.AppendChild(element2);
            XmlElement element3 = xml_document.CreateElement("fu", "DateTime", xml_namespace.LookupNamespace("fu"));
            // The literal T separates date and time. The output has no fractional seconds and no
            // zone or offset, so the same instant written on machines in different zones gives
            // different text.
            element3.InnerText = this.date_time.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            node.AppendChild(element3);
            return node;
        }

        public bool FromXml(XmlElement xml_element, XmlNamespaceManager xml_namespace) {
            XmlNode node = xml_element.GetElementsByTagName("MessageID", xml_namespace.LookupNamespace("fu"))[0];
            this.message_id = node.InnerText;
            XmlNode node2 = xml_element.GetElementsByTagName("DateTime", xml_namespace.LookupNamespace("fu"))[0];
            // The value is parsed using the current culture and kept as local time, matching
            // what ToXml writes without a zone.
            this.date_time = DateTime.Parse(node2.InnerText);
            return true;
        }

        // Properties
        public string message_id {
            get {
                return this._message_id;
            }
            set {
                this._message_id = value;
            }
        }

        public DateTime date_time {
            get {
                return this._date_time;
            }
            set {
                this._date_time = value;
            }
        }
    }
}
