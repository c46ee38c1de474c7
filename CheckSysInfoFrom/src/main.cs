/*
 * Runs a setup step that prepares GetSysInfo's shared static state. It then shows a configuration
 * dialog chosen by IIS version and reports the outcome as a comma-separated string. S_AddLog
 * appends one line per call to NETforsetup.log in the directory that ccc stores.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace CheckSysInfoFrom
{
    public class main
    {
        /// <summary>
        /// Set only by ccc in this code; S_AddLog builds the log file path from it.
        /// </summary>
        private static string _installdir;

        public static string installdir
        {
            get { return _installdir; }
        }

        /// <summary>
        /// Returns "port,siteId,status". Status is 0 when GetSysInfo.CheckInfo is true after the
        /// dialog is confirmed, and -1 otherwise. siteId is -1 for IIS 5 or for the 设计器 component.
        /// </summary>
        public string ccc(string component, string WebID, string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            _installdir = path;
            // Any WebID other than the failure value "-100" is stored for the dialogs and for the
            // returned string.
            if (WebID != "-100")
            {
                S_AddLog(1, "WebID != -100");
                GetSysInfo.WebID = WebID;
            }
            string IISVers = GetSysInfo.GetIISVersion();
            // IISVers ends up as GetSysInfo.IISVersion rather than the value GetIISVersion
            // returned.
            IISVers = GetSysInfo.IISVersion;
            // path is joined as given, so "D:\Setup\" gives "D:\Setup\ECellWeb".
            GetSysInfo.Installpath = path + "ECellWeb";
            S_AddLog(1, "GetSysInfo.Installpath = " + path);
            // An empty component maps to 全部; any value other than the three checked leaves
            // GetSysInfo.Component unchanged.
            if (component == "")
            {
                GetSysInfo.Component = "全部";
                S_AddLog(1, "GetSysInfo.Component = 全部");
            }
            if (component == "服务端")
            {
                GetSysInfo.Component = "服务端";
                S_AddLog(1, "GetSysInfo.Component = 服务端");
            }
            if (component == "设计器")
            {
                GetSysInfo.Component = "设计器";
                S_AddLog(1, "GetSysInfo.Component = 设计器");
            }
            // Any version string other than "5" uses Form2; IIS 5 uses Form1 and always reports -1
            // as the site id.
            if (IISVers != "5")
            {
                S_AddLog(5, "IISVer!=5");
                Form2 f2 = new Form2();
                if (f2.ShowDialog() == DialogResult.OK)
                {
                    if (GetSysInfo.CheckInfo)
                    {
                        string str = "";
                        if (component == "设计器")
                        {
                            // For port 8080 and WebID 3, this branch gives "8080,-1,0" and the
                            // else branch gives "8080,3,0".
                            str = GetSysInfo.WebSitePort + ",-1,0";
                        }
                        else
                        {
                            str = GetSysInfo.WebSitePort + "," + GetSysInfo.WebID + ",0";
                        }
                        return str;
                    }
                    // Confirmed but CheckInfo is false: port and id are kept, and status is -1.
                    return GetSysInfo.WebSitePort + "," + GetSysInfo.WebID + ",-1";
                }
            }
            else
            {
                S_AddLog(1, "IISVer=5");
                Form1 f = new Form1();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    if (GetSysInfo.CheckInfo)
                    {
                        string str = string.Format("{0},{1},0", GetSysInfo.WebSitePort, "-1");
                        return str;
                    }
                    return GetSysInfo.WebSitePort + ",-1,-1";
                }
            }
            // Reached only when the dialog is not confirmed; the site id is passed for removal,
            // and removal is only attempted on IIS 6.
            deletewebseit(Convert.ToString(GetSysInfo.WebID));
            return GetSysInfo.WebSitePort + ",-1,-1";
        }

        public static void Main()
        {
            // Opens Form2 directly without calling ccc, so installdir and the GetSysInfo fields
            // that ccc sets are not prepared on this path.
            Application.Run(new Form2());
        }


        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="ID">级别（正常：1,警告：2,提醒：5）</param>
        /// <param name="LogInfo">记录的信息</param>
        public static void S_AddLog(int ID, string LogInfo)
        {
            // Opens the log in append mode on every call with the system default encoding, and
            // closes it before returning.
            using (StreamWriter sw = new StreamWriter(installdir + @"\NETforsetup.log", true, Encoding.Default))
            {
                string ToLog = ID.ToString().Replace(" ", "") + " ";
                // Spaces and CRLF pairs are stripped so each entry is one line: level, message and
                // a yyyy-MM-dd,HH:mm:ss timestamp. For example, level 2 with "Access denied" gives
                // "2 Accessdenied " followed by the time.
                ToLog = ToLog + LogInfo.Replace(" ", "").Replace("\r\n", "") + " ";
                ToLog += System.DateTime.Now.ToString("yyyy-MM-dd,HH:mm:ss");
                sw.WriteLine(@ToLog);
                sw.Flush();
                sw.Close();
            }
        }

        /// <summary>
        /// 删除Web站点
        /// </summary>
        /// <param name="id">站点ID</param>
        private static void deletewebseit(string id)
        {
            // Removal is attempted only on IIS 6; for any other version this does nothing.
            if (GetSysInfo.IISVersion == "6")
            {
                IISCtrl.RemoveWebSite(id);
            }
        }
    }
}
