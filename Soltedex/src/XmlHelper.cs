/*
 * Provides small builders for XmlDocument trees. Every overload ends in AddElementNS, which
 * creates an element, sets its text and attributes, and appends it to a parent node. Overloads
 * without a parent use the document element, so the root must exist first. CreateXmlDocument
 * starts a document with an XML declaration and, optionally, a root.
 */
using System;
using System.Xml;
using System.Security.Cryptography.X509Certificates;
using Soltedex.Packet.Cryptography;

namespace Soltedex
{
	/// <summary>
	/// Nejake pomocne docasne funkcie.
	/// </summary>

    public class XmlHelper
    {
        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument xml = new XmlDocument();
            xml.AppendChild(xml.CreateXmlDeclaration("1.0", null, null));
            return xml;
        }
        public static XmlDocument CreateXmlDocument(string root, params string[] attributes)
        {
            XmlDocument xml = CreateXmlDocument();
            AddElement(xml, xml, root, null, attributes);
            return xml;
        }

        public static XmlElement AddElementNS(XmlDocument xml, XmlNode where, string namespaceUri, string element, string innerText, params string[] attributes)
        {
            // A null namespaceUri creates the element in no namespace.
            XmlElement ret = xml.CreateElement(element, namespaceUri);
            if (innerText != null) ret.InnerText = innerText;
            foreach (string attr in attributes)
            {
                // Each attribute is a name=value string split at the first '=', so a value may
                // itself contain '=': a=b=c sets a to b=c. A string with no '=' throws.
                int pos = attr.IndexOf('=');
                if (pos == -1)
                    throw new ArgumentException("Chyba = v atribute");
                string name = attr.Substring(0, pos);
                string value = attr.Substring(pos + 1);
                ret.SetAttribute(name, value);
            }
            where.AppendChild(ret);
            return ret;
        }

        public static XmlElement AddElementNS(XmlDocument xml, string namespaceUri, string element, string innerText, params string[] attributes)
        {
            return AddElementNS(xml, xml.DocumentElement, namespaceUri, element, innerText, attributes);
        }
        public static XmlElement AddElement(XmlDocument xml, XmlNode where, string element, string innerText, params string[] attributes)
        {
            return AddElementNS(xml, where, null, element, innerText, attributes);
        }

        public static XmlElement AddElement(XmlDocument xml, string element)
        {
            // Passes null text and no attributes, which adds an empty element under the root.
            return AddElement(xml, element, null);
        }

        public static XmlElement AddElement(XmlDocument xml, string element, string innerText, params string[] attributes)
        {
            return AddElement(xml, xml.DocumentElement, element, innerText, attributes);
        }
    }
}
