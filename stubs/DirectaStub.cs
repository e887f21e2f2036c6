// Stand-in for the request system's SOAP API (the web reference DirectaApi), which can't be had here:
// a SOAP 1.1 endpoint that stores header field values by request and field, and answers them back.
using System;
using System.Collections.Generic;
using System.Security;
using System.Xml;

namespace Stubs
{
    public static class DirectaStub
    {
        public const string Url = "http://localhost:8081/DirectaPublicWebService/DirectaAPI.asmx";
        const string Namespace = "http://directa.melravik.com/DirectaApi/";

        // "requestId/fieldCode" -> value
        public static readonly Dictionary<string, string> Fields = new Dictionary<string, string>();

        // Takes the header field values of a request file.
        public static void Load(string requestPath)
        {
            XmlDocument request = new XmlDocument();
            request.Load(requestPath);
            XmlNamespaceManager mgr = new XmlNamespaceManager(request.NameTable);
            mgr.AddNamespace("n", "http://www.melravik.com/Schemas");
            XmlNode header = request.SelectSingleNode("n:bXML/n:RequestTask/n:Request/n:RequestHeader", mgr);
            foreach (XmlElement udf in header.SelectNodes("n:UDFs/n:UDF", mgr))
            {
                Fields[header["ClientRequestID"].InnerText + "/" + udf.GetAttribute("Code")] = udf.InnerXml;
            }
        }

        public static void Start()
        {
            Program.Listen(Url.Substring(0, Url.LastIndexOf('/') + 1), Serve);
        }

        static void Serve(System.Net.HttpListenerContext context)
        {
            XmlDocument envelope = new XmlDocument();
            envelope.Load(context.Request.InputStream);
            XmlElement call = (XmlElement)envelope.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].SelectSingleNode("*");
            string key = call["requestId", Namespace].InnerText + "/" + call["fieldCode", Namespace].InnerText;
            string result = "";
            if (call.LocalName == "SetRequestHeaderFieldValue")
            {
                Fields[key] = call["value", Namespace].InnerText;
                Console.WriteLine("request " + key + " = " + Fields[key]);
            }
            else
            {
                string value;
                Fields.TryGetValue(key, out value);
                result = "<GetRequestHeaderFieldValueResult>" + SecurityElement.Escape(value ?? "") + "</GetRequestHeaderFieldValueResult>";
            }
            Program.Respond(context, 200, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + call.LocalName + "Response xmlns=\"" + Namespace + "\">" + result + "</" + call.LocalName + "Response></soap:Body></soap:Envelope>");
        }
    }
}
