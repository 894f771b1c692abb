using System;
using System.Xml;

namespace DBLib
{
    /// <summary>
    /// 读一个 XML 文件
    /// </summary>
    public class XmlFiles : XmlDocument
    {
        public XmlFiles(string path)
        {
            Load(path);
        }

        /// <summary>
        /// XPath 所指节点的文本，没有该节点时为空串
        /// </summary>
        public string GetNodeValue(string xpath)
        {
            XmlNode node = SelectSingleNode(xpath);
            return node == null ? "" : node.InnerText;
        }
    }
}
