using System.Xml;

namespace si.renvilio.furs
{
    /// <summary>
    /// Common interface for base SOAP content nodes
    /// </summary>
    public interface IFurs_Base
    {
        /// <summary>
        /// Builds this node as an element of the given document, using the given namespace manager
        /// to resolve prefixes.
        /// </summary>
        XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace);
        /// <summary>
        /// Same as the other overload, but the element is named by root_node.
        /// </summary>
        XmlElement ToXml(XmlDocument xml_document, XmlNamespaceManager xml_namespace, string root_node);
    }
}
