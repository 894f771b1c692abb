/*
 * Parses an XML string into a new XmlDocument on each call and returns either the root invoke
 * element's name attribute or every arguments element.
 */
using System.Xml;


namespace PeldaRix.Common
{
    class XMLUtil
    {
        
        public static string GetInvokeTypeByXml(string s)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(s);
            // The input must have an invoke root with a name attribute, otherwise dereferencing
            // throws.
            if (doc.SelectSingleNode("/invoke").Attributes["name"].Value !=null)
            {
                return doc.SelectSingleNode("/invoke").Attributes["name"].Value;
            }
            
            return "";
        }

        public static   XmlNodeList nodeXml(string s)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(s);
            return doc.GetElementsByTagName ("arguments");
        }
    }
}
