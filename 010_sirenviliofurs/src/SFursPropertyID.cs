/*
 * Holds three integers that identify a property and writes them as child elements in the "fu"
 * namespace. ToXml always writes CadastralNumber, BuildingNumber and BuildingSectionNumber, in
 * that order.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace si.renvilio.furs
{
	[Guid("E0097DEE-44B9-4A01-90C6-72EF34F1F91A")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_PropertyID : _SFurs_PropertyID, IFurs_Base
	{
		// Attributes ----------------------------------------------------
		private int _cadastral_number = 0;
		/// <summary>
		/// All three default to 0, which is written as "0". An unset number therefore still appears
		/// in the XML.
		/// </summary>
		private int _building_number = 0;
		private int _building_section_number = 0;
		// Constructors --------------------------------------------------
		public SFurs_PropertyID(): base() { }
		public SFurs_PropertyID(int cadastral_number, int building_number, int building_section_number): base()
		{
			this.cadastral_number = cadastral_number;
			this.building_number = building_number;
			this.building_section_number = building_section_number;
		}
		// Properties ----------------------------------------------------
		public int cadastral_number {  get { return _cadastral_number; } set { _cadastral_number = value; } }
		public int building_number { get { return _building_number; } set { _building_number = value; } }
		public int building_section_number { get { return _building_section_number; } set { _building_section_number = value; } }
		// Methods -------------------------------------------------------
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			// Default element name, which is the one used when SFurs_RealEstateBP nests this
			// object.
			return ToXml (xml_document, xml_namespace, "PropertyID");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));

			// CadastralNumber
			XmlElement xml_cadastral_number = xml_document.CreateElement ("fu", "CadastralNumber", xml_namespace.LookupNamespace("fu"));
			// int.ToString() with no format writes plain digits with no grouping or padding. For
			// example, 42 is written as "42", not "0042". A negative value gets the current
			// culture's negative sign.
			xml_cadastral_number.InnerText = this.cadastral_number.ToString ();
			xml_root.AppendChild (xml_cadastral_number);

			// BuildingNumber
			XmlElement xml_building_number = xml_document.CreateElement ("fu", "BuildingNumber", xml_namespace.LookupNamespace("fu"));
			xml_building_number.InnerText = this.building_number.ToString ();
			xml_root.AppendChild (xml_building_number);

			// BuildingSectionNumber
			XmlElement xml_building_section_number = xml_document.CreateElement ("fu", "BuildingSectionNumber", xml_namespace.LookupNamespace("fu"));
			xml_building_section_number.InnerText = this.building_section_number.ToString ();
			xml_root.AppendChild (xml_building_section_number);

			// Returned unattached, for the caller to append.
			return xml_root;
		}
	}
}
