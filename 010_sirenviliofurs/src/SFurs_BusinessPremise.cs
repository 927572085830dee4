/*
 * Holds the data for one business premise and writes it as an XML element. Scalar fields become
 * text children, the identifier object and each software supplier add their own nested elements,
 * and two optional texts are written only when they are non-empty. The supplier list can be
 * managed through the Count/Clear/Add/Get methods, the list property or the array property. ToXml
 * dereferences bp_identifier, so it must be set first.
 */
namespace si.renvilio.furs {
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using System.Xml;
    using si.renvilio.furs;

    [ComVisible(true), ClassInterface(ClassInterfaceType.None), Guid("E9B8AD92-940C-4C90-A844-701472828557")]
    public class SFurs_BusinessPremise : _SFurs_BusinessPremise, IFurs_Base {
        // Fields
        private string _tax_number = string.Empty;
        private string _business_premise_id = string.Empty;
        private SFurs_BPIdentifier _bp_identifier = null;
        /// <summary>
        /// Until a date is assigned this holds DateTime.MinValue, and ToXml still writes that as a
        /// date instead of leaving the element out.
        /// </summary>
        private DateTime _validity_date = DateTime.MinValue;
        private string _closing_tag = string.Empty;
        /// <summary>
        /// Starts as an empty list so suppliers can be added without first assigning one; an empty
        /// list simply adds no supplier elements.
        /// </summary>
        private List<SFurs_SoftwareSupplier> _software_supplier = new List<SFurs_SoftwareSupplier>();
        private string _special_notes = string.Empty;

        // Methods
        public SFurs_BusinessPremise() {
        }

        public SFurs_BusinessPremise(string tax_number, string business_premise_id, SFurs_BPIdentifier bp_identifier, DateTime validity_date, string closing_tag, List<SFurs_SoftwareSupplier> software_supplier, string special_notes) {
            this.tax_number = tax_number;
            this.business_premise_id = business_premise_id;
            this.bp_identifier = bp_identifier;
            this.validity_date = validity_date;
            this.closing_tag = closing_tag;
            // The caller's list is stored by reference, so later changes made through either side
            // are visible to both. Passing null leaves no list, and then the supplier methods and
            // ToXml throw.
            this.software_supplier = software_supplier;
            this.special_notes = special_notes;
        }

        public int SoftwareSupplierCount() {
            return this._software_supplier.Count;
        }

        /// <summary>
        /// Clear and Add report true in every case, so the return value carries no status.
        /// </summary>
        public bool SoftwareSupplierClear() {
            this._software_supplier.Clear();
            return true;
        }

        public bool SoftwareSupplierAdd(SFurs_SoftwareSupplier data) {
            this._software_supplier.Add(data);
            return true;
        }

        /// <summary>
        /// Uses the list indexer, so an id outside 0 to Count-1 throws ArgumentOutOfRangeException;
        /// for example, with two suppliers ids 0 and 1 are valid and 2 throws.
        /// </summary>
        public SFurs_SoftwareSupplier SoftwareSupplierGet(int id) {
            return this._software_supplier[id];
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace) {
            return this.ToXml(xml_document, xml_namespace, "BusinessPremise");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name) {
            XmlElement node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));
            XmlElement element2 = xml_document.CreateElement("fu", "TaxNumber", xml_namespace.LookupNamespace("fu"));
            element2.InnerText = this.tax_number;
            node.AppendChild(element2);
            XmlElement element3 = xml_document.CreateElement("fu", "BusinessPremiseID", xml_namespace.LookupNamespace("fu"));
            element3.InnerText = this.business_premise_id;
            node.AppendChild(element3);
            // The identifier goes between BusinessPremiseID and ValidityDate under its own default
            // name, "BPIdentifier".
            node.AppendChild(this.bp_identifier.ToXml(xml_document, xml_namespace));
            XmlElement element4 = xml_document.CreateElement("fu", "ValidityDate", xml_namespace.LookupNamespace("fu"));
            // Invariant culture keeps digits and separators fixed whatever the machine's locale,
            // giving a four-digit year, a two-digit month and a two-digit day joined by hyphens,
            // with no time part.
            element4.InnerText = this.validity_date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            node.AppendChild(element4);
            if (!string.IsNullOrEmpty(this.closing_tag)) {
                XmlElement element5 = xml_document.CreateElement("fu", "ClosingTag", xml_namespace.LookupNamespace("fu"));
                element5.InnerText = this.closing_tag;
                node.AppendChild(element5);
            }
            // Suppliers are written in list order, each as a separate child directly under the
            // premise element rather than inside a wrapper.
            foreach (SFurs_SoftwareSupplier supplier in this.software_supplier) {
                node.AppendChild(supplier.ToXml(xml_document, xml_namespace));
            }
            if (!string.IsNullOrEmpty(this.special_notes)) {
                XmlElement element6 = xml_document.CreateElement("fu", "SpecialNotes", xml_namespace.LookupNamespace("fu"));
                element6.InnerText = this.special_notes;
                node.AppendChild(element6);
            }
            return node;
        }

        // Properties
        public string tax_number {
            get {
                return this._tax_number;
            }
            set {
                this._tax_number = value;
            }
        }

        public string business_premise_id {
            get {
                return this._business_premise_id;
            }
            set {
                this._business_premise_id = value;
            }
        }

        public SFurs_BPIdentifier bp_identifier {
            get {
                return this._bp_identifier;
            }
            set {
                this._bp_identifier = value;
            }
        }

        public DateTime validity_date {
            get {
                return this._validity_date;
            }
            set {
                this._validity_date = value;
            }
        }

        public string closing_tag {
            get {
                return this._closing_tag;
            }
            set {
                this._closing_tag = value;
            }
        }

        public List<SFurs_SoftwareSupplier> software_supplier {
            get {
                return this._software_supplier;
            }
            set {
                this._software_supplier = value;
            }
        }

        /// <summary>
        /// The getter returns a new array copied from the list, so replacing that array's slots
        /// does not add or remove suppliers. The setter builds a fresh list from the array, so the
        /// object stops sharing the previous list.
        /// </summary>
        public SFurs_SoftwareSupplier[] software_supplier_array {
            get {
                return this.software_supplier.ToArray();
            }
            set {
                this.software_supplier = new List<SFurs_SoftwareSupplier>(value);
            }
        }

        public string special_notes {
            get {
                return this._special_notes;
            }
            set {
                this._special_notes = value;
            }
        }
    }
}
