using System;
using System.Xml;

namespace AcceleratorCloudStackAdapter
{
    public class xmlHelper
    {
        // The text of the node that xpath finds, "" where there is none.
        public string GetElement(string xpath, XmlNode node, XmlNamespaceManager mgr)
        {
            XmlNode found = node.SelectSingleNode(xpath, mgr);
            return found == null ? "" : found.InnerText;
        }

        // The value of the request header's field <UDF Code="code">, "" where it is empty or absent;
        // innerXml gives a lookup field's chosen row as XML.
        public string getHeaderUDF(XmlDocument xDoc, string code, XmlNamespaceManager mgr, bool innerXml)
        {
            XmlNode found = xDoc.SelectSingleNode("n:bXML/n:RequestTask/n:Request/n:RequestHeader/n:UDFs/n:UDF[@Code='" + code + "']", mgr);
            if (found == null)
            {
                return "";
            }
            return innerXml ? found.InnerXml : found.InnerText;
        }
    }
}
