using System;
using System.Xml;

namespace CyleRio.Library
{
    public static class XmlHelper
    {
        /// <summary>
        /// The child element of that name (case ignored), added when there is none.
        /// </summary>
        public static XmlNode NodeFindOrCreate(XmlNode parent, string name)
        {
            foreach (XmlNode child in parent.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element && string.Equals(child.Name, name, StringComparison.OrdinalIgnoreCase))
                    return child;
            }
            return parent.AppendChild(parent.OwnerDocument.CreateElement(name));
        }
    }
}
