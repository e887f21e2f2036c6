using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Xml.Xsl;

namespace AcceleratorCloudStackAdapter
{
    public class helper
    {
        // Writes to the listeners that the config's system.diagnostics/trace sets up.
        public void writeTrace(string title, string text)
        {
            Trace.WriteLine(text, title);
        }

        // Paths are relative to the adapter's folder, written with backslashes (MONO_IOMAP=all under Mono).
        public string getFile(string path)
        {
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
        }

        public static XmlDocument getXslTransformation(string xsltPath, XmlDocument input, XsltArgumentList args)
        {
            XslCompiledTransform xslt = new XslCompiledTransform();
            xslt.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, xsltPath));
            StringWriter output = new StringWriter();
            xslt.Transform(input, args, output);
            XmlDocument result = new XmlDocument();
            result.LoadXml(output.ToString());
            return result;
        }
    }
}
