using System;
using System.IO;
using System.Xml;

namespace VALLAREX.BasicApplicationLayer.IO.XML
{
    /// <summary>
    /// Reads texts from a description file in XML, e.g. the runtime data descriptions:
    /// &lt;BDdata&gt;&lt;Id001A&gt;&lt;L&gt;text&lt;/L&gt;&lt;/Id001A&gt;&lt;/BDdata&gt;.
    /// A missing file or entry gives the default text.
    /// </summary>
    public class XMLReader
    {
        private readonly XmlDocument document;

        public XMLReader(string filename)
        {
            if (!string.IsNullOrEmpty(filename) && File.Exists(filename))
            {
                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(filename);
                    document = doc;
                }
                catch (XmlException)
                {
                    document = null;
                }
            }
        }

        /// <summary>Text of the element root/id/node, or the default text.</summary>
        public string GetLanguageNodeBD(string root, string id, string node, string defaultText)
        {
            return Read(defaultText, root, id, node);
        }

        /// <summary>Text of the element root/id/node, or the default text.</summary>
        public string GetLanguageNodeBD200(string root, string id, string node, string defaultText)
        {
            return Read(defaultText, root, id, node);
        }

        /// <summary>Text of the element root/id/group/node, or the default text.</summary>
        public string GetLanguageNodeBD200(string root, string id, string group, string node, string defaultText)
        {
            return Read(defaultText, root, id, group, node);
        }

        private string Read(string defaultText, params string[] path)
        {
            if (document == null)
                return defaultText;
            XmlNode current = document;
            foreach (string name in path)
            {
                XmlNode next = null;
                foreach (XmlNode child in current.ChildNodes)
                {
                    if (child.NodeType == XmlNodeType.Element && child.Name == name)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return defaultText;
                current = next;
            }
            return current.InnerText;
        }
    }
}
