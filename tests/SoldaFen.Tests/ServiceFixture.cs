/*
 * Starts the service host once for a test collection and hands out WCF channels to it.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using Xunit;

namespace SoldaFen.Tests
{
    // Opens the host that the program's start opens, on a free loopback port; tests call it through WCF clients.
    public class ServiceFixture : IDisposable
    {
        readonly ServiceHost host;
        readonly Uri address;

        public ServiceFixture()
        {
            // Binding port 0 lets the system pick a free port; the port is read and the listener
            // stopped so the host can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            address = new Uri("http://127.0.0.1:" + port + "/Service1.svc");
            host = Program.Open(address);
        }

        public T Client<T>() =>
            new ChannelFactory<T>(new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue }, new EndpointAddress(address)).CreateChannel();

        public void Dispose() => host.Close();
    }

    [CollectionDefinition("service")]
    public class ServiceCollection : ICollectionFixture<ServiceFixture> { }
}
