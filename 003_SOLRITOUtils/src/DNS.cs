/*
 * Wraps Dns.GetHostEntry to return either the host name for an address or the address list for a
 * name.
 */
using System.Net;
using System.Net.NetworkInformation;

namespace SOLRITO.Utils
{
    public class DNS
    {
        public static string GetHostnameFromIP(string IP)
        {
            var dnshost = Dns.GetHostEntry(IP);
            return dnshost.HostName;
        }
        public static IPAddress[] GetIPFromHostname(string Host)
        {
            var dnshost = Dns.GetHostEntry(Host);
            return dnshost.AddressList;
        }
    }
}
