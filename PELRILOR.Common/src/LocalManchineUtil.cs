/*
 * Builds a machine fingerprint from two independent sources: a disk identifier taken from the
 * Linux by-id directory, falling back to the machine-id file, and the hardware address of a
 * network adapter. Neither method keeps any state. Both return an empty string rather than null
 * when nothing is found.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace PELRILOR.Common
{
    /// <summary>
    /// 本机标识：第一块硬盘的ID和网卡MAC地址
    /// </summary>
    public static class LocalManchineUtil
    {
        /// <summary>
        /// 第一块硬盘的ID（/dev/disk/by-id下第一个整盘的名称，含型号和序列号）；没有时为本机的machine-id
        /// </summary>
        public static string getFirstDiskID()
        {
            const string byId = "/dev/disk/by-id";
            // Names containing "-part" are partition links, so only whole-disk names remain.
            // Sorting by name makes the pick the same on every call: of "ata-X" and "nvme-Y", the
            // ata entry wins.
            string disk = Directory.Exists(byId)
                ? Directory.GetFileSystemEntries(byId).Select(Path.GetFileName).Where(n => !n.Contains("-part")).OrderBy(n => n).FirstOrDefault()
                : null;
            if (disk == null && File.Exists("/etc/machine-id"))
                disk = File.ReadAllText("/etc/machine-id").Trim();
            return disk ?? "";
        }

        /// <summary>
        /// 第一块已启用的非回环网卡的MAC地址，如 00-1A-2B-3C-4D-5E
        /// </summary>
        public static string GetCustomerMac()
        {
            // Adapters with an empty hardware address are dropped. OrderBy is a stable sort, so
            // the first adapter that is up wins; if none is up, the first listed adapter is used
            // even though it is down.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length > 0)
                .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1).FirstOrDefault();
            // Each byte becomes two uppercase hex digits joined by hyphens, so bytes 0x00 and 0x1A
            // give "00-1A".
            return nic == null ? "" : string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
