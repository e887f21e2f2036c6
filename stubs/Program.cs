// Starts the stand-ins for CloudStack's API and the request system's SOAP API, on localhost:
// Stubs [--catalogue file.xml] [request.xml ...]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string catalogue = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cloudstack.xml");
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--catalogue")
                {
                    catalogue = args[++i];
                }
                else
                {
                    DirectaStub.Load(args[i]);
                }
            }
            CloudStackStub.Start(catalogue);
            DirectaStub.Start();
            Console.WriteLine("CloudStack stand-in and request system stand-in (" + DirectaStub.Url + ") are up");
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Listen(string prefix, Action<HttpListenerContext> serve)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    serve(listener.GetContext());
                }
            }) { IsBackground = true }.Start();
        }

        public static void Respond(HttpListenerContext context, int status, string xml)
        {
            byte[] body = Encoding.UTF8.GetBytes(xml);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
