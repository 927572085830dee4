/*
 * Describes the software supplier either by tax number or by foreign name, holding one text value
 * and a choice that says which of the two it is. ToXml writes that value under the child element
 * the choice selects.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("235B6257-2265-49EA-B562-A6552643DA2D"),
    ClassInterface(ClassInterfaceType.None),
    ComVisible(true)]
    public class SFurs_SoftwareSupplier : _SFurs_SoftwareSupplier, IFurs_Base
    {
        /// <summary>
        /// Defaults to TaxNumber, so a new object with no setup writes an empty TaxNumber element.
        /// </summary>
        private SFurs_SoftwareSupplier_Choice _choice = SFurs_SoftwareSupplier_Choice.TaxNumber;
        private string _item = string.Empty;

        public SFurs_SoftwareSupplier() { }
        public SFurs_SoftwareSupplier(SFurs_SoftwareSupplier_Choice choice, string item) 
        {
            this.choice = choice;
            this.item = item;
        }

        public SFurs_SoftwareSupplier_Choice choice
        {
            get { return _choice; }
            set { _choice = value; }
        }

        public string item
        {
            get { return _item; }
            set { _item = value; }
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "SoftwareSupplier");
        }

        /// <summary>
        /// The two checks are separate ifs on one value, so at most one child is added, and a
        /// choice that matches neither leaves the root element empty.
        /// </summary>
        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
        {
            XmlElement root_node = xml_document.CreateElement("fu", root_name, xml_namespace.LookupNamespace("fu"));

            if (choice == SFurs_SoftwareSupplier_Choice.TaxNumber) 
            {
                XmlElement node = xml_document.CreateElement("fu", "TaxNumber", xml_namespace.LookupNamespace("fu"));
                // The same item text goes into whichever element is chosen, e.g. choice
                // NameForeign with item X gives a NameForeign element containing X.
                node.InnerText = item;
                root_node.AppendChild(node);
            }

            if (choice == SFurs_SoftwareSupplier_Choice.NameForeign)
            {
                XmlElement node = xml_document.CreateElement("fu", "NameForeign", xml_namespace.LookupNamespace("fu"));
                node.InnerText = item;
                root_node.AppendChild(node);
            }
            
            return root_node;
        }
    }
}
