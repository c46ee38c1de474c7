/*
 * Holds the installer's findings as static fields that Form2 reads and writes. It also supplies
 * two probes: the IIS major version from the registry, and whether a TCP port already has a
 * listener.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace CheckSysInfoFrom
{
    /// <summary>
    /// 安装检查收集的系统信息
    /// </summary>
    public class GetSysInfo
    {
        /// <summary>站点ID（-1：没有）</summary>
        public static string WebID = "-1";
        /// <summary>IIS主版本号（空：没有安装IIS）</summary>
        public static string IISVersion = "";
        /// <summary>站点的物理路径</summary>
        public static string Installpath = "";
        /// <summary>安装的组件：全部、服务端、设计器</summary>
        public static string Component = "全部";
        /// <summary>检查是否通过</summary>
        public static bool CheckInfo = false;
        /// <summary>站点端口</summary>
        public static int WebSitePort = 80;

        /// <summary>
        /// 读取IIS版本（HKLM\SOFTWARE\Microsoft\InetStp\MajorVersion）
        /// </summary>
        public static string GetIISVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
            {
                // When the key exists, the MajorVersion value is turned into text, so a stored 7
                // becomes "7" for Form2's comparison with "5" and "6".
                IISVersion = key == null ? "" : Convert.ToString(key.GetValue("MajorVersion"));
            }
            return IISVersion;
        }

        /// <summary>
        /// 判断本机端口是否已被其它程序监听
        /// </summary>
        public static bool PortIsUsed(int port)
        {
            // Only TCP listeners are counted, on any local address; UDP use of the port is not
            // checked.
            return IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(p => p.Port == port);
        }
    }
}
