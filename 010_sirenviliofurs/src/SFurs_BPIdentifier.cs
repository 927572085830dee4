/*
 * Represents a choice between two ways of identifying premises, either a nested real-estate record
 * or a premise-type string, and serializes whichever one the choice property selects. Each
 * constructor sets choice together with the matching value. The other value keeps its default and
 * is stored but not written.
 */
namespace si.renvilio.furs {
    using System;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [Guid("4A8536E5-1ACB-41A8-90AC-6DDD5E778A15"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
    public class SFurs_BPIdentifier : _SFurs_BPIdentifier, IFurs_Base {
        // Fields
        private SFurs_BPIdentifier_Choice _choice = SFurs_BPIdentifier_Choice.RealEstateBP;
        private SFurs_RealEstateBP _real_estate_bp = null;
        private string _premise_type = string.Empty;

        // Methods
        public SFurs_BPIdentifier() {
        }

        public SFurs_BPIdentifier(SFurs_RealEstateBP real_estate_bp) {
            this._choice = SFurs_BPIdentifier_Choice.RealEstateBP;
            this.real_estate_bp = real_estate_bp;
        }

        public SFurs_BPIdentifier(string premise_type) {
            this._choice = SFurs_BPIdentifier_Choice.PremiseType;
            this.premise_type = premise_type;
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "BPIdentifier");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            // Only the selected branch is emitted. Changing choice later does not clear the other
            // value; that value simply stays out of the XML. A choice value that matches neither
            // branch yields an empty wrapper element.
            if (this.choice == SFurs_BPIdentifier_Choice.RealEstateBP) {
                // Calls the nested record's two-argument ToXml, so its element name is whatever
                // that overload chooses.
                node.AppendChild(this.real_estate_bp.ToXml(xml_document, xml_namespace));
            }
            if (this.choice == SFurs_BPIdentifier_Choice.PremiseType) {
                XmlElement element2 = xml_document.CreateElement("fu", "PremiseType", xml_namespace.LookupNamespace("fu"));
                element2.InnerText = this.premise_type;
                node.AppendChild(element2);
            }
            return node;
        }

        // Properties
        public SFurs_BPIdentifier_Choice choice {
            get {
                return this._choice;
            }
            set {
                this._choice = value;
            }
        }

        public SFurs_RealEstateBP real_estate_bp {
            get {
                return this._real_estate_bp;
            }
            set {
                this._real_estate_bp = value;
            }
        }

        public string premise_type {
            get {
                return this._premise_type;
            }
            set {
                this._premise_type = value;
            }
        }
    }
}
