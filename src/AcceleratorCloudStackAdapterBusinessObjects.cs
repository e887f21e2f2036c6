/*
 * Handles two kinds of calls that arrive as XML: fulfilment hooks that create, inspect, reboot or
 * delete a virtual machine, and lookup requests that return either a stored config file or a list
 * of rows built from a cloud API response. Both entry points parse their input with the same "n"
 * namespace prefix and read fields through xmlHelper. The private helpers read a header field
 * whose value is itself XML and return the text of a named element inside it. Creation takes two
 * calls: the first stores the new instance id in the request, and a later call reads that id back
 * to fill in the IP address and console URL.
 */
using System;
using System.IO;
using System.Xml;
using System.Configuration;
using System.Security;
using AcceleratorCloudStackAdapter.dapi;

namespace AcceleratorCloudStackAdapter
{
    public class AcceleratorCloudStackAdapterBusinessObjects
    {

        /// <summary>
        /// Runs once per hook call and returns nothing; every result is written back into the
        /// request header fields through the DirectaApi SOAP proxy.
        /// </summary>
        public void ProcessFulfilmentHook(string requestXml, string directaUrl)
        {

            helper h = new helper();

            DirectaApi d = new DirectaApi();
            // The proxy's constructor takes its URL from application settings; this replaces it
            // with the URL supplied by the caller.
            d.Url = directaUrl;
            CloudStackBusinessObjects CloudStackbo = new CloudStackBusinessObjects();

            // The raw payload is passed to writeTrace before it is parsed, so it is recorded even
            // when LoadXml throws on malformed input.
            h.writeTrace("Received", requestXml);

            xmlHelper xmlh = new xmlHelper();

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(requestXml);

            XmlNamespaceManager mgr = new XmlNamespaceManager(xDoc.NameTable);
            // The XPath expressions below only match the namespaced request elements through this
            // prefix; an unprefixed path would find nothing.
            mgr.AddNamespace("n", "http://www.melravik.com/Schemas");

            // The code is upper-cased, but the comparisons with the app settings are ordinal and
            // case-sensitive, so the configured request type values must also be upper case.
            string reqType = xmlh.GetElement("n:bXML/n:RequestTask/n:Request/n:RequestHeader/n:RequestType/n:Code", xDoc, mgr).ToUpper();
            string reqUserName = xmlh.GetElement("n:bXML/n:RequestTask/n:Request/n:RequestHeader/n:RequestUsers/n:RequestedFor/n:UserID", xDoc, mgr).ToUpper();
            // int.Parse throws a FormatException if ClientRequestID is empty or not numeric, so no
            // branch runs.
            int requestId = int.Parse(xmlh.GetElement("n:bXML/n:RequestTask/n:Request/n:RequestHeader/n:ClientRequestID", xDoc, mgr));

            // These are separate ifs rather than else-ifs, so if two configured request types were
            // equal, both branches would run for one request.
            if (reqType == ConfigurationManager.AppSettings["CREATE_REQTYPE"])
            {
                
                // An empty instance id field means no machine has been created yet; a non-empty
                // one means this is the later call that collects the machine's details.
                string instanceId = xmlh.getHeaderUDF(xDoc, ConfigurationManager.AppSettings["CREATE_INSTANCEID"], mgr, true);
                if (instanceId.Length == 0)
                {
                    string zone = getUDFFromXml(ConfigurationManager.AppSettings["CREATE_ZONEFIELD"], xDoc, "ID");
                    string template = getUDFFromXml(ConfigurationManager.AppSettings["CREATE_TEMPLATEFIELD"], xDoc, "ID");
                    string service = getUDFFromXml(ConfigurationManager.AppSettings["CREATE_SERVICEFIELD"], xDoc, "ID");
                    string security = getUDFFromXml(ConfigurationManager.AppSettings["CREATE_SECURITYFIELD"], xDoc, "ID");
                    string group = xmlh.getHeaderUDF(xDoc, ConfigurationManager.AppSettings["CREATE_GROUPFIELD"], mgr, true);
                    // Spaces are removed from the name and, if enabled, from the upper-cased user
                    // id. For example, "Web Server" with user "ab 12" becomes "WebServerAB12".
                    string name = xmlh.getHeaderUDF(xDoc, ConfigurationManager.AppSettings["CREATE_NAMEFIELD"], mgr, true).Replace(" ", "");
                    if (ConfigurationManager.AppSettings["CREATE_APPENDUID"] == "true")
                    {
                        name = name + reqUserName.Replace(" ", "");
                    }
                    // The account field is read from its Name element, while zone, template,
                    // service and security are read from their ID elements.
                    string accountname = getUDFFromXml(ConfigurationManager.AppSettings["CREATE_ACCOUNTID"], xDoc, "Name");

                    instanceId = CloudStackbo.createInstance(name, zone, template, service, "", security, group, accountname);
                    // Storing the id here is what makes the next hook call for this request take
                    // the else branch.
                    d.SetRequestHeaderFieldValue(requestId, ConfigurationManager.AppSettings["CREATE_INSTANCEID"], instanceId);
                }
                else
                {
                    XmlDocument ListVMResponse = CloudStackbo.listInstance(instanceId);
                    // The path starts at the response's document element, so the response must
                    // have listvirtualmachinesresponse as its root.
                    XmlNodeList xNodes = ListVMResponse.SelectNodes("listvirtualmachinesresponse/virtualmachine/nic/ipaddress");

                    // Every NIC address is written to the same field in turn, so for a machine
                    // with several NICs the last write is the one that remains.
                    foreach (XmlNode node in xNodes)
                    {
                        d.SetRequestHeaderFieldValue(requestId, ConfigurationManager.AppSettings["CREATE_IPADDRESS"], node.InnerText);
                    }

                    string command = String.Format("apiKey={0}&cmd=access&vm={1}", ConfigurationManager.AppSettings["CloudStackAPIKey"], instanceId);
                    // The signature is computed over this exact command string, so the parameter
                    // order and text in the URL below must stay the same as in the string that was
                    // signed.
                    string signature = CloudStackbo.getSignature(command, ConfigurationManager.AppSettings["CloudStackSecretKey"]);
                    // The console URL is the API base URL with "api?" swapped for "console?",
                    // followed by the signed query. If the base URL does not contain "api?", the
                    // base URL is used unchanged.
                    string url = ConfigurationManager.AppSettings["CloudStackBaseURL"].Replace("api?", "console?") + command + "&signature=" + signature;
                    d.SetRequestHeaderFieldValue(requestId, ConfigurationManager.AppSettings["CREATE_CONSOLE"], url);
                }
            }

            if (reqType == ConfigurationManager.AppSettings["REBOOT_REQTYPE"])
            {
                string instanceId = getUDFFromXml(ConfigurationManager.AppSettings["REBOOT_INSTANCEFIELD"], xDoc, "ID");
                CloudStackbo.rebootInstance(instanceId);
            }

            if (reqType == ConfigurationManager.AppSettings["DELETE_REQTYPE"])
            {
                string instanceId = getUDFFromXml(ConfigurationManager.AppSettings["DELETE_INSTANCEFIELD"], xDoc, "ID");
                CloudStackbo.deleteInstance(instanceId);
            }
        }

        /// <summary>
        /// Returns a config file's text when type is "config" or "filter", or a rows document built
        /// from a list call when type is "data". Any other combination returns an empty string.
        /// </summary>
        public string ProcessELB(string type, string xml)
        {
            CloudStackBusinessObjects CloudStackbo = new CloudStackBusinessObjects();
            string returnxml = "";

            helper h = new helper();
            xmlHelper xmlh = new xmlHelper();

            XmlDocument xDoc = new XmlDocument();
            xDoc.LoadXml(xml);

            XmlNamespaceManager mgr = new XmlNamespaceManager(xDoc.NameTable);
            mgr.AddNamespace("n", "http://www.melravik.com/Schemas");

            // The Parameters fields below are read relative to this root node, not the document.
            XmlNode node = xDoc.SelectSingleNode("n:bXML", mgr);

            // Upper-casing lets the comparisons below use fixed upper-case keys; the config file
            // names are built from the upper-cased value too.
            string parameterstring = xmlh.GetElement("n:Parameters/n:ParameterString", node, mgr).ToUpper();
            string filter = xmlh.GetElement("n:Parameters/n:UserFilters/n:Filter", node, mgr);

            // For example, a parameter string of "zones" loads xml\FlexiFieldZONESConfig.xml, and
            // the filter branch loads xml\FlexiFieldZONESFilterConfig.xml.
            if (type == "config" && isFileNamePart(parameterstring))
            {
                returnxml = h.getFile(@"xml\FlexiField" + parameterstring + "Config.xml");
            }

            if (type == "filter" && isFileNamePart(parameterstring))
            {
                returnxml = h.getFile(@"xml\FlexiField" + parameterstring + "FilterConfig.xml");
            }

            if (type == "data")
            {
                if (parameterstring == "GETZONES")
                {
                    string data = "";
                    string name = "";
                    string id = "";

                    XmlDocument XMLResponse = CloudStackbo.listZones();
                    h.writeTrace("CloudStack Response", XMLResponse.OuterXml);

                    // Only zone elements directly under the listzonesresponse root are taken.
                    XmlNodeList xNodes = XMLResponse.SelectNodes("listzonesresponse/zone");

                    foreach (XmlNode xNode in xNodes)
                    {
                        // Each zone must contain id and name children: SelectSingleNode returns
                        // null for a missing child, and reading InnerText from null throws.
                        id = (xNode.SelectSingleNode("id")).InnerText;
                        name = (xNode.SelectSingleNode("name")).InnerText;

                        // Zones with blank or whitespace-only names are left out of the rows; the
                        // other lists below have no such filter.
                        if (name.Trim().Length > 0)
                        {
                            // Escaping turns characters such as & and < into entities, so the row
                            // string still parses when it is assigned to InnerXml below.
                            data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><ID>" + id + "</ID></Row>";
                        }
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    // This produces a UTC timestamp in the form yyyy-MM-ddTHH:mm:ss with a literal
                    // Z appended, passed as an unnamespaced XSLT parameter.
                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    // The stylesheet is applied to an empty document, so its output depends only
                    // on the stylesheet and the timestamp parameter.
                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        // Setting InnerXml parses the string and replaces any existing children of
                        // each Rows element. If no zone was listed, each Rows element is left
                        // empty.
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

                //GetTemplates
                if (parameterstring == "GETTEMPLATES")
                {
                    string data = "";
                    string name = "";
                    string id = "";
                    string platform = "";

                    // Unlike the fulfilment hook, the zone here is fetched live from the request
                    // over SOAP, using the API URL and request id carried in this call's
                    // parameters.
                    string zone = getUDFFromDapi(ConfigurationManager.AppSettings["CREATE_ZONEFIELD"], xDoc, "ID");
                    XmlDocument XMLResponse = CloudStackbo.listTemplates(filter, zone);
                    h.writeTrace("SmartCloud Response", XMLResponse.OuterXml);

                    // GetElementsByTagName matches template elements at any depth, not just under
                    // the root.
                    XmlNodeList xNodes = XMLResponse.GetElementsByTagName("template");

                    foreach (XmlNode xNode in xNodes)
                    {
                        name = (xNode.SelectSingleNode("name")).InnerText;
                        id = (xNode.SelectSingleNode("id")).InnerText;
                        // Each template must contain name, id and ostypename children, or
                        // InnerText is read from null and throws.
                        platform = (xNode.SelectSingleNode("ostypename")).InnerText;

                        data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><Platform>" + SecurityElement.Escape(platform) + "</Platform><ID>" + id + "</ID></Row>";
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

                //GetServiceOfferings
                if (parameterstring == "GETSERVICEOFFERINGS")
                {
                    string data = "";
                    string name = "";
                    string id = "";
                    string cpunumber = "";
                    string cpuspeed = "";
                    string memory = "";

                    XmlDocument XMLResponse = CloudStackbo.listServiceOfferings();
                    h.writeTrace("SmartCloud Response", XMLResponse.OuterXml);

                    // Each serviceoffering must contain all five children read below, or the loop
                    // throws.
                    XmlNodeList xNodes = XMLResponse.GetElementsByTagName("serviceoffering");

                    foreach (XmlNode xNode in xNodes)
                    {
                        name = (xNode.SelectSingleNode("name")).InnerText;
                        id = (xNode.SelectSingleNode("id")).InnerText;
                        cpunumber = (xNode.SelectSingleNode("cpunumber")).InnerText;
                        cpuspeed = (xNode.SelectSingleNode("cpuspeed")).InnerText;
                        memory = (xNode.SelectSingleNode("memory")).InnerText;

                        data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><CpuNumber>" + cpunumber + "</CpuNumber><CpuSpeed>" + cpuspeed + "</CpuSpeed><Memory>" + memory + "</Memory><ID>" + id + "</ID></Row>";
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

                //GetDiskOfferings
                if (parameterstring == "GETDISKOFFERINGS")
                {
                    string data = "";
                    string name = "";
                    string id = "";
                    string displaytext = "";
                    string disksize = "";

                    XmlDocument XMLResponse = CloudStackbo.listDiskOfferings();
                    h.writeTrace("SmartCloud Response", XMLResponse.OuterXml);

                    // Each diskoffering must contain name, id, displaytext and disksize children,
                    // or the loop throws.
                    XmlNodeList xNodes = XMLResponse.GetElementsByTagName("diskoffering");

                    foreach (XmlNode xNode in xNodes)
                    {
                        name = (xNode.SelectSingleNode("name")).InnerText;
                        id = (xNode.SelectSingleNode("id")).InnerText;
                        displaytext = (xNode.SelectSingleNode("displaytext")).InnerText;
                        disksize = (xNode.SelectSingleNode("disksize")).InnerText;

                        data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><Description>" + SecurityElement.Escape(displaytext) + "</Description><DiskSize>" + disksize + "</DiskSize><ID>" + id + "</ID></Row>";
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

                //GetSecurityGroups
                if (parameterstring == "GETSECURITYGROUPS")
                {
                    string data = "";
                    string name = "";
                    string id = "";
                    string description = "";

                    XmlDocument XMLResponse = CloudStackbo.listSecurityGroups();
                    h.writeTrace("SmartCloud Response", XMLResponse.OuterXml);

                    XmlNodeList xNodes = XMLResponse.GetElementsByTagName("securitygroup");

                    foreach (XmlNode xNode in xNodes)
                    {
                        name = (xNode.SelectSingleNode("name")).InnerText;
                        id = (xNode.SelectSingleNode("id")).InnerText;
                        // Description is read through xmlHelper with the request's namespace
                        // manager, while name and id are read with plain unprefixed
                        // SelectSingleNode calls.
                        description = xmlh.GetElement("description", xNode, mgr);

                        data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><Description>" + SecurityElement.Escape(description) + "</Description><ID>" + id + "</ID></Row>";
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

                //GetAccounts
                if (parameterstring == "GETACCOUNTS")
                {
                    string data = "";
                    string name = "";
                    string id = "";

                    XmlDocument XMLResponse = CloudStackbo.listAccounts();
                    h.writeTrace("SmartCloud Response", XMLResponse.OuterXml);

                    // As with zones, only account elements directly under the response root are
                    // included.
                    XmlNodeList xNodes = XMLResponse.SelectNodes("listaccountsresponse/account");

                    foreach (XmlNode xNode in xNodes)
                    {
                        name = (xNode.SelectSingleNode("name")).InnerText;
                        id = (xNode.SelectSingleNode("id")).InnerText;

                        data = data + "<Row><Name>" + SecurityElement.Escape(name) + "</Name><ID>" + id + "</ID></Row>";
                    }

                    System.Xml.Xsl.XsltArgumentList arg = new System.Xml.Xsl.XsltArgumentList();
                    XmlDocument d = new XmlDocument();
                    XmlDocument p = new XmlDocument();

                    arg.AddParam("CreatedDateTime", "", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss") + "Z");

                    d = helper.getXslTransformation(@"xslt\MapToELB.xslt", p, arg);

                    XmlNodeList nodelist = d.GetElementsByTagName("Rows");
                    foreach (XmlNode n in nodelist)
                    {
                        n.InnerXml = data;
                    }

                    h.writeTrace("Transformed to ELB Inbound", d.InnerXml);

                    returnxml = d.OuterXml;
                }

            }

            // The result is still empty here if the file name was rejected or the data parameter
            // string matched none of the known keys.
            return returnxml;
        }

        /// <summary>
        /// Rejects any value containing a character that Path.GetInvalidFileNameChars reports,
        /// including directory separators, so the value can only fill in part of one file name.
        /// </summary>
        private static bool isFileNamePart(string value)
        {
            return value.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }

        /// <summary>
        /// Fetches a header field's value from the request over SOAP and returns the text of the
        /// last element named element inside it. Returns "" if no such element exists.
        /// </summary>
        private string getUDFFromDapi(string UDFCode, XmlDocument parameterXml, string element)
        {
            xmlHelper xmlh = new xmlHelper();
            DirectaApi d = new DirectaApi();

            string returnVal = "";

            XmlNamespaceManager mgr = new XmlNamespaceManager(parameterXml.NameTable);
            mgr.AddNamespace("n", "http://www.melravik.com/Schemas");

            XmlNode bXMLnode = parameterXml.SelectSingleNode("n:bXML", mgr);

            d.Url = xmlh.GetElement("n:Parameters/n:DirectaApiUri", bXMLnode, mgr);

            XmlDocument custRtnDoc = new XmlDocument();
            // The request id must be numeric for int.Parse to succeed, and the returned field
            // value must be well-formed XML with a single root, or LoadXml throws.
            custRtnDoc.LoadXml(d.GetRequestHeaderFieldValue(int.Parse(xmlh.GetElement("n:Parameters/n:RequestId", bXMLnode, mgr)), UDFCode));
            XmlNodeList nodeLst = custRtnDoc.GetElementsByTagName(element);
            // Each match overwrites the previous one, so with several matching elements the last
            // one in document order is returned.
            foreach (XmlNode node in nodeLst)
            {
                returnVal = node.InnerText;
            }
            return returnVal;
        }

        /// <summary>
        /// Works like getUDFFromDapi but reads the field from the request XML that is already in
        /// hand, with no SOAP call.
        /// </summary>
        private string getUDFFromXml(string UDFCode, XmlDocument xDoc, string element)
        {
            xmlHelper xmlh = new xmlHelper();
            string returnVal = "";

            XmlNamespaceManager mgr = new XmlNamespaceManager(xDoc.NameTable);
            mgr.AddNamespace("n", "http://www.melravik.com/Schemas");

            XmlDocument custRtnDoc = new XmlDocument();
            // The field value must be a well-formed XML fragment; an empty or plain-text value
            // makes LoadXml throw instead of returning "".
            custRtnDoc.LoadXml(xmlh.getHeaderUDF(xDoc, UDFCode, mgr, true));
            XmlNodeList nodeLst = custRtnDoc.GetElementsByTagName(element);
            foreach (XmlNode n in nodeLst)
            {
                returnVal = n.InnerText;
            }
            return returnVal;
        }
    }
}
