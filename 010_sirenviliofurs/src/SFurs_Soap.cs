/*
 * Wraps any IFurs_Base object in a SOAP envelope: ToXml builds the soapenv root and a Body child,
 * asks the content for its own element and places it inside the Body. The namespace manager must
 * map soapenv and whatever prefixes the content uses.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace si.renvilio.furs
{
    [Guid("1E4BCA2A-C3C1-4AB8-9266-A296E3A86837"),
ClassInterface(ClassInterfaceType.None),
ComVisible(true)]
    public class SFurs_Soap: _SFurs_Soap, IFurs_Base
    {
        /// <summary>
        /// Null until set, and ToXml calls it without a check, so content must be assigned first.
        /// </summary>
        private IFurs_Base _content = null;

        public SFurs_Soap() { }
        public SFurs_Soap(IFurs_Base content) 
        {
            this.content = content;
        }
        
        public IFurs_Base content
        {
            get { return _content; }
            set { _content = value; }
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace)
        {
            return ToXml(xml_document, xml_namespace, "Envelope");
        }

        public XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_node)
        {
            XmlElement XmlFaults = xml_document.CreateElement("soapenv", root_node, xml_namespace.LookupNamespace("soapenv"));
            XmlElement XmlBody = xml_document.CreateElement("soapenv", "Body", xml_namespace.LookupNamespace("soapenv"));

            XmlBody.AppendChild(content.ToXml(xml_document, xml_namespace));
            XmlFaults.AppendChild(XmlBody);
            return XmlFaults;
        }
    }
}
