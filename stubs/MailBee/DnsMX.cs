// Stand-in for the MailBee address validator (not the real library): the DNS servers asked for MX records.
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;

namespace MailBee.DnsMX
{
    public class DnsServer
    {
        public DnsServer(IPAddress address)
        {
            Address = address;
        }

        public IPAddress Address { get; }

        /// <summary>Milliseconds to wait for an answer over UDP.</summary>
        public int UdpTimeout { get; set; } = 5000;
    }

    public class DnsServerCollection : List<DnsServer>
    {
        /// <summary>Adds this machine's DNS servers, as its network interfaces name them.</summary>
        public void Autodetect()
        {
            var addresses = NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(networkInterface => networkInterface.GetIPProperties().DnsAddresses)
                .Distinct();
            foreach (var address in addresses.Where(address => this.All(server => !server.Address.Equals(address))))
            {
                Add(new DnsServer(address));
            }
        }
    }
}
