/*
 * Hosts Service1 over WCF from a console: Open gives each service-contract interface of Service1
 * an endpoint at the base address with one shared binding, publishes WSDL over HTTP GET and opens
 * the host; Main picks the address, then blocks.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace SoldaFen
{
    // Console host: every contract of Service1 at one base address, one shared binding.
    public static class Program
    {
        public static ServiceHost Open(Uri baseAddress)
        {
            var host = new ServiceHost(typeof(Service1), baseAddress);
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            foreach (Type contract in typeof(Service1).GetInterfaces())
            {
                // Only interfaces marked with ServiceContractAttribute directly get an endpoint.
                if (contract.IsDefined(typeof(ServiceContractAttribute), false))
                    host.AddServiceEndpoint(contract, binding, "");
            }
            host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            // A first command-line argument overrides the BaseAddress app setting.
            var baseAddress = new Uri(args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["BaseAddress"]);
            using (Open(baseAddress))
            {
                Console.WriteLine("SoldaFen is listening on " + baseAddress + " (WSDL: ?wsdl)");
                // Sleep never returns, so the host stays open until the process is killed.
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
