/*
 * Reads local network settings from the adapter list, ignoring adapters that are not up.
 * GetIpAddress returns the first IPv4 unicast address of a non-loopback adapter. GetDnsAddresses
 * gathers every adapter's DNS servers, without duplicates, into one comma-joined string. Both
 * methods swallow any exception. They then return an empty string, or whatever was gathered before
 * the failure.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace CYVEREX.Utilities
{
    /// <summary>
    /// 本机网络信息
    /// </summary>
    public static class Net
    {
        /// <summary>
        /// 获取本机IP地址(第一个在用网卡的IPv4地址)
        /// </summary>
        /// <returns>IP地址，没有时返回空字符串</returns>
        public static string GetIpAddress()
        {
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback adapters are skipped so their address is not returned; which
                    // address comes first depends on the order of the adapter list.
                    if (adapter.OperationalStatus != OperationalStatus.Up || adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    foreach (UnicastIPAddressInformation address in adapter.GetIPProperties().UnicastAddresses)
                    {
                        if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                            return address.Address.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// 获取本机DNS服务器地址
        /// </summary>
        /// <returns>以逗号分隔的DNS地址，没有时返回空字符串</returns>
        public static string GetDnsAddresses()
        {
            List<string> dns = new List<string>();
            try
            {
                foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (adapter.OperationalStatus != OperationalStatus.Up)
                        continue;
                    foreach (System.Net.IPAddress address in adapter.GetIPProperties().DnsAddresses)
                    {
                        // The Contains check keeps each DNS address once, in first-seen order,
                        // when several adapters report the same server.
                        if (!dns.Contains(address.ToString()))
                            dns.Add(address.ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            return string.Join(",", dns.ToArray());
        }
    }
}
