/*
 * Runs one adapter call from the command line. With "hook", it passes a request file's text and an
 * API URL to the fulfilment hook and prints "hook done" once that returns. Any other first
 * argument goes to ProcessELB as a type, together with the parameter file's text, and the answer
 * is printed.
 */
using System;
using System.IO;
using AcceleratorCloudStackAdapter;

namespace Example
{
    // Does the request system's part: Example hook <request.xml> <api-url> | Example elb <config|filter|data> <parameters.xml>
    public static class Program
    {
        public static void Main(string[] args)
        {
            AcceleratorCloudStackAdapterBusinessObjects adapter = new AcceleratorCloudStackAdapterBusinessObjects();
            if (args[0] == "hook")
            {
                adapter.ProcessFulfilmentHook(File.ReadAllText(args[1]), args[2]);
                Console.WriteLine("hook done");
            }
            else
            {
                Console.WriteLine(adapter.ProcessELB(args[1], File.ReadAllText(args[2])));
            }
        }
    }
}
