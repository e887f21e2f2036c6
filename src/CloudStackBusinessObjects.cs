/*
 * Wraps CloudStack's HTTP API with one method per command. Each public method names a command and
 * its name/value pairs. callApi then adds the configured API key, drops pairs whose value is
 * empty, signs the query with getSignature and the configured secret key, and parses the reply as
 * XML. The appSettings CloudStackAPIKey, CloudStackSecretKey and CloudStackBaseURL must all be set
 * before any call. The base URL is joined to the query as it is, so it has to end with "?". Only
 * createInstance reads the reply itself; every other method returns the whole document to its
 * caller.
 */
using System;
using System.Configuration;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace AcceleratorCloudStackAdapter
{
    public class CloudStackBusinessObjects
    {
        public string createInstance(string name, string zone, string template, string service, string diskOffering, string securityGroups, string group, string account)
        {
            // Optional arguments can be passed as null or "", because callApi leaves those pairs
            // out of the query.
            XmlDocument response = callApi("deployVirtualMachine", "name", name, "zoneid", zone, "templateid", template, "serviceofferingid", service,
                "diskofferingid", diskOffering, "securitygroupids", securityGroups, "group", group, "account", account);
            // If the reply lacks this node, SelectSingleNode gives null and reading InnerText
            // throws NullReferenceException.
            return response.SelectSingleNode("deployvirtualmachineresponse/id").InnerText;
        }

        public XmlDocument listInstance(string id)
        {
            return callApi("listVirtualMachines", "id", id);
        }

        public XmlDocument rebootInstance(string id)
        {
            return callApi("rebootVirtualMachine", "id", id);
        }

        public XmlDocument deleteInstance(string id)
        {
            return callApi("destroyVirtualMachine", "id", id);
        }

        public XmlDocument listZones()
        {
            return callApi("listZones");
        }

        public XmlDocument listTemplates(string filter, string zone)
        {
            // templatefilter is always "executable". An empty filter or zone drops keyword or
            // zoneid, so every executable template in every zone is asked for.
            return callApi("listTemplates", "templatefilter", "executable", "keyword", filter, "zoneid", zone);
        }

        public XmlDocument listServiceOfferings()
        {
            return callApi("listServiceOfferings");
        }

        public XmlDocument listDiskOfferings()
        {
            return callApi("listDiskOfferings");
        }

        public XmlDocument listSecurityGroups()
        {
            return callApi("listSecurityGroups");
        }

        public XmlDocument listAccounts()
        {
            return callApi("listAccounts");
        }

        // CloudStack's request signature: the parameters sorted by name, the query lower-cased,
        // HMAC-SHA1 with the secret key, Base64, URL-encoded.
        public string getSignature(string command, string secretKey)
        {
            string[] parameters = command.Split('&');
            // Sort keys are the lower-cased names. A part without "=" sorts by its whole text.
            string[] names = Array.ConvertAll(parameters, p => p.Split('=')[0].ToLowerInvariant());
            // Sorting with keys and items reorders parameters in step with names.
            // "vm=abc&cmd=access&apiKey=Key" becomes "apiKey=Key&cmd=access&vm=abc", which the
            // next step hashes as "apikey=key&cmd=access&vm=abc".
            Array.Sort(names, parameters, StringComparer.Ordinal);
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(secretKey)))
            {
                byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(String.Join("&", parameters).ToLowerInvariant()));
                // Escaping turns Base64's "+", "/" and "=" into %2B, %2F and %3D. This is needed
                // because callApi appends the signature to the URL unescaped.
                return Uri.EscapeDataString(Convert.ToBase64String(hash));
            }
        }

        // Sends command with the name/value pairs that are not empty, signed, and returns CloudStack's XML answer.
        private XmlDocument callApi(string command, params string[] nameValues)
        {
            string query = "command=" + command + "&apiKey=" + Uri.EscapeDataString(ConfigurationManager.AppSettings["CloudStackAPIKey"]);
            // nameValues holds name, value, name, value. An odd count makes nameValues[i + 1] run
            // past the end and throw.
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                if (!String.IsNullOrEmpty(nameValues[i + 1]))
                {
                    // Only values are escaped; names go in as written.
                    query = query + "&" + nameValues[i] + "=" + Uri.EscapeDataString(nameValues[i + 1]);
                }
            }
            // The signature covers the query as built so far, without the signature parameter
            // itself.
            string signature = getSignature(query, ConfigurationManager.AppSettings["CloudStackSecretKey"]);
            XmlDocument response = new XmlDocument();
            using (WebClient client = new WebClient())
            {
                // DownloadString throws WebException on a non-success HTTP status. CloudStack's
                // error answers, such as 401 or 431, therefore surface as exceptions, not as XML.
                response.LoadXml(client.DownloadString(ConfigurationManager.AppSettings["CloudStackBaseURL"] + query + "&signature=" + signature));
            }
            return response;
        }
    }
}
