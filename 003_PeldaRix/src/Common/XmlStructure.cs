/*
 * Extends XmlDocument with XPath helpers: FindNode returns the first match or null, while
 * GetNodeValue and GetNodeList read a match's inner text or children and throw when nothing
 * matches.
 */
using System.Xml;


namespace PeldaRix.Common
{
    /// <summary>
    /// XmlStructure 的摘要说明
    /// </summary>
    internal class XmlStructure:XmlDocument 
    {
        public bool LoadInfo()
        {
            return true;
        }

        public XmlNode FindNode(string xPath)
        {
            return this.SelectSingleNode(xPath);
        }

        public string GetNodeValue(string xPath)
        {
            XmlNode ele = this.SelectSingleNode(xPath );
            return ele.InnerText ; 
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            return this.SelectSingleNode(xPath).ChildNodes;
        }
    }
}
