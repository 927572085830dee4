/*
 * Groups a property identifier and an address into one element in the "fu" namespace. ToXml writes
 * PropertyID first, then Address, each under its own default element name.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace si.renvilio.furs
{
	[Guid("D72CC67E-1DBB-4F65-83AC-FED395A42969")]
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(true)]
	public class SFurs_RealEstateBP: _SFurs_RealEstateBP, IFurs_Base
	{
		// Attributes ----------------------------------------------------
		private SFurs_PropertyID _property_id = null;
		/// <summary>
		/// Both start null and must be set before ToXml, which calls their ToXml without checks.
		/// </summary>
		private SFurs_Address _address = null;
		// Constructors --------------------------------------------------
		public SFurs_RealEstateBP(): base() { }
		public SFurs_RealEstateBP(SFurs_PropertyID property_id, SFurs_Address address): base()
		{
			this.property_id = property_id;
			this.address = address;
		}
		// Properties ----------------------------------------------------
		public SFurs_PropertyID property_id {  get { return _property_id; } set { _property_id = value; } }
		public SFurs_Address address {  get { return _address; } set { _address = value; } }
		// Methods -------------------------------------------------------
		// IFurs_Base methods
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
		{
			return ToXml (xml_document, xml_namespace, "RealEstateBP");
		}
		public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_name)
		{
			// Root element
			XmlElement xml_root = xml_document.CreateElement ("fu", root_name, xml_namespace.LookupNamespace("fu"));

			// PropertyID
			xml_root.AppendChild (property_id.ToXml (xml_document, xml_namespace));

			// Address
			xml_root.AppendChild (address.ToXml (xml_document, xml_namespace));

			// Returned unattached to the document tree, for the caller to place.
			return xml_root;
		}
	}
}
