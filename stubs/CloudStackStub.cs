// Stand-in for CloudStack's HTTP API, which can't be had here: serves GET on CloudStackBaseURL, refuses a wrong
// apiKey or signature, and answers in CloudStack's XML from a catalogue file and the VMs that it deploys.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Stubs
{
    public static class CloudStackStub
    {
        public static readonly XmlDocument Catalogue = new XmlDocument();
        static int deployed;

        public static void Start(string cataloguePath)
        {
            Catalogue.Load(cataloguePath);
            string api = new Uri(ConfigurationManager.AppSettings["CloudStackBaseURL"]).GetLeftPart(UriPartial.Path);
            Program.Listen(api.Substring(0, api.LastIndexOf('/') + 1), Serve);
        }

        static void Serve(System.Net.HttpListenerContext context)
        {
            Dictionary<string, string> query = new Dictionary<string, string>();
            SortedDictionary<string, string> signed = new SortedDictionary<string, string>(StringComparer.Ordinal);
            foreach (string part in context.Request.Url.Query.TrimStart('?').Split('&'))
            {
                string name = part.Split('=')[0];
                query[name] = Uri.UnescapeDataString(part.Substring(name.Length + 1));
                if (name != "signature")
                {
                    signed[name.ToLowerInvariant()] = name + "=" + Uri.EscapeDataString(query[name]);
                }
            }
            string signature;
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["CloudStackSecretKey"])))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(String.Join("&", signed.Values).ToLowerInvariant())));
            }
            string apiKey, given;
            query.TryGetValue("apiKey", out apiKey);
            query.TryGetValue("signature", out given);
            if (apiKey != ConfigurationManager.AppSettings["CloudStackAPIKey"] || given != signature)
            {
                Program.Respond(context, 401, Error(401, "unable to verify user credentials and/or request signature"));
                return;
            }
            string answer = Answer(query);
            Console.WriteLine(answer);
            Program.Respond(context, answer.StartsWith("<errorresponse>") ? 431 : 200, answer);
        }

        static string Answer(Dictionary<string, string> query)
        {
            string command = query["command"];
            XmlElement response = Catalogue.CreateElement(command.ToLowerInvariant() + "response");
            // This stub deploys at once and answers only the new id, with the VM already Running.
            // CloudStack runs deployVirtualMachine as an asynchronous job, and its answer also
            // carries a jobid.
            if (command == "deployVirtualMachine")
            {
                XmlElement vm = Add(Catalogue.DocumentElement, "virtualmachine", "");
                Add(response, "id", Add(vm, "id", Guid.NewGuid().ToString()).InnerText);
                foreach (string name in new[] { "name", "zoneid", "templateid", "serviceofferingid", "diskofferingid", "group", "account" })
                {
                    if (query.ContainsKey(name))
                    {
                        Add(vm, name, query[name]);
                    }
                }
                if (query.ContainsKey("securitygroupids"))
                {
                    foreach (string id in query["securitygroupids"].Split(','))
                    {
                        Add(Add(vm, "securitygroup", ""), "id", id);
                    }
                }
                Add(vm, "state", "Running");
                Add(Add(vm, "nic", ""), "ipaddress", "192.0.2." + (100 + ++deployed));
                return response.OuterXml;
            }
            bool list = command.StartsWith("list");
            // templatefilter is ignored here, so any catalogue template can match. CloudStack
            // requires templatefilter for listTemplates and filters by it.
            string kind = list ? command.Substring(4).ToLowerInvariant().TrimEnd('s') : "virtualmachine";
            List<XmlNode> found = new List<XmlNode>();
            foreach (XmlNode item in Catalogue.DocumentElement.SelectNodes(kind))
            {
                if (Matches(item, query, "id") && Matches(item, query, "zoneid")
                    && (!query.ContainsKey("keyword") || item["name"].InnerText.IndexOf(query["keyword"], StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    found.Add(item);
                }
            }
            if (list)
            {
                Add(response, "count", found.Count.ToString());
            }
            else if (command == "rebootVirtualMachine" || command == "destroyVirtualMachine")
            {
                if (!query.ContainsKey("id") || found.Count == 0)
                {
                    return Error(431, "no virtual machine with id " + (query.ContainsKey("id") ? query["id"] : ""));
                }
                // Reboot and destroy change the state at once and answer with the VM itself. In
                // CloudStack both commands are asynchronous and answer with a jobid.
                found[0]["state"].InnerText = command == "rebootVirtualMachine" ? "Running" : "Destroyed";
            }
            else
            {
                return Error(431, "unknown command " + command);
            }
            foreach (XmlNode item in found)
            {
                response.AppendChild(item.Clone());
            }
            return response.OuterXml;
        }

        static bool Matches(XmlNode item, Dictionary<string, string> query, string name)
        {
            return !query.ContainsKey(name) || (item[name] != null && item[name].InnerText == query[name]);
        }

        static XmlElement Add(XmlNode parent, string name, string text)
        {
            XmlElement element = Catalogue.CreateElement(name);
            element.InnerText = text;
            parent.AppendChild(element);
            return element;
        }

        static string Error(int code, string text)
        {
            return "<errorresponse><errorcode>" + code + "</errorcode><errortext>" + System.Security.SecurityElement.Escape(text) + "</errortext></errorresponse>";
        }
    }
}
