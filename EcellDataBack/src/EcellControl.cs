/*
 * Lets an administrator manage the SQL Server database behind a web application installed on this
 * machine. It edits the connection string stored in that application's Web.config and in this
 * tool's own config. It backs up and restores the database, runs versioned .sql upgrade scripts,
 * reads and upgrades a hardware key, writes trial-extension request files, imports extension packs
 * and resets the admin password. EcellControl_Load finds Web.config through the registry and fills
 * _pathWebConfig and _connStr, which every database action then uses. If loading fails, both stay
 * empty and the database buttons are disabled. Backup and restore are two-step: a browse handler
 * stores the chosen file and enables the action button. Selecting a tab loads key data and version
 * data once each. Every outcome is appended to a log file in the startup folder through S_AddLog.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography;
using ElepAPI;
using PELRILOR.SysManager.Imp;
using System.Reflection;
using Microsoft.Win32;
using PELRILOR.SysManager;
using System.Diagnostics;

namespace EcellDataBack
{
    public partial class EcellControl : Form
    {
        /// <summary>
        /// Set in EcellControl_Load by Register.Create(). The restore path reads GetLastTryoutTime
        /// from it. If Load failed first, it stays null; dbValidate catches the resulting exception
        /// and returns false, so a restore then stops at the validation step.
        /// </summary>
        public static Register _register;
        public EcellControl()
        {
            // The designer marks tabItem7 as selected, which may raise TabSelected while the form
            // is being built. radTabStrip1_TabSelected returns at once while this flag is true, so
            // no key read or version query runs during construction.
            _isInitial = true;
            InitializeComponent();
            // Replaces the fixed version text set by the designer with the version of the running
            // assembly.
            this.radLabel13.Text = "E-Cell 系统工具版本：    " + this.GetType().Assembly.GetName().Version.ToString();
            _isInitial = false;
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        private string _connStr = "";
        /// <summary>
        /// 配置文件路径
        /// </summary>
        private string _pathWebConfig = "";


        //是否进行了初始化,非初始化状态时才判断Tab页切换
        private bool _isInitial;

        #region 界面事件


        /// <summary>
        /// Both radio buttons share this handler. The user name and password boxes, and their
        /// labels, follow the checked state of radRBtnWinValidate: enabled when it is checked,
        /// disabled otherwise.
        /// </summary>
        private void radRBtnWinValidate_Click(object sender, EventArgs e)
        {
            if (radRBtnWinValidate.IsChecked)
            {
                radtxtUserName.Enabled = true;
                radtxtUserPWD.Enabled = true;
                radlblServerName.Enabled = true;
                radlblServerPWD.Enabled = true;
            }
            else
            {
                radtxtUserName.Enabled = false;
                radtxtUserPWD.Enabled = false;
                radlblServerName.Enabled = false;
                radlblServerPWD.Enabled = false;
            }
        }

        /// <summary>
        /// Also called by btnCancel_Click and at the end of btnOK_Click, so it must be safe to run
        /// repeatedly. Each run re-reads Web.config and overwrites _connStr and the settings
        /// fields.
        /// </summary>
        private void EcellControl_Load(object sender, EventArgs e)
        {
            // Selecting tabItem1 raises TabSelected, but that tab has no lazy loading, so nothing
            // else happens.
            this.radTabStrip1.SelectedTab = tabItem1;
            try
            {
                // RegistryKey.OpenSubKey returns null when the key is absent, so a missing install
                // key throws NullReferenceException here. That lands in the catch below, together
                // with any failure of Register.Create.
                _pathWebConfig = Path.Combine(Registry
                    .LocalMachine
                    .OpenSubKey(@"SOFTWARE\pelvarixECELL").GetValue("InstallPath").ToString(), @"EcellWeb\Web.config");
                _register = Register.Create();
            }
            catch
            {
                MessageBox.Show("没有找到数据库配置文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Disables save, backup, restore and password change. Nothing in this method
                // enables them again on a later successful run.
                btnOK.Enabled = false;
                radbtnDbBackUp.Enabled = false;
                radbtnBeginRestore.Enabled = false;
                radButton8.Enabled = false;
                S_AddLog(1000, "没有找到数据库配置文件！");
                return;
            }
            // The registry can point to an install folder whose Web.config has been removed. That
            // case gets the same message and the same disabling as above.
            if (!File.Exists(_pathWebConfig))
            {
                MessageBox.Show("没有找到数据库配置文件！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                btnOK.Enabled = false;
                radbtnDbBackUp.Enabled = false;
                radbtnBeginRestore.Enabled = false;
                radButton8.Enabled = false;
                S_AddLog(1000, "没有找到数据库配置文件！");
                return;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(_pathWebConfig);
            // Takes the connectionString attribute of the named entry. _connStr is the single
            // source of connection details for backup, restore, password change and version
            // queries.
            _connStr = doc.SelectSingleNode(@"//connectionStrings/add[@name='PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString']").Attributes["connectionString"].Value;
            try
            {
                // SqlConnectionStringBuilder throws on a malformed string. The error is logged as
                // 1001, and the fields keep whatever they held before.
                initionConn();
                S_AddLog(1002, "成功打开ECell系统工具！");
            }
            catch
            {
                S_AddLog(1001, "初始化时发现不能识别的连接字符串");
            }
        }

        /// <summary>
        /// One-shot flags for the lazy loads in radTabStrip1_TabSelected. _hadGetVerInfo is cleared
        /// after new settings are saved, so the version tab queries again with the new connection.
        /// </summary>
        private bool _hadGetDogInfo = false;
        private bool _hadGetVerInfo = false;

        /// <summary>
        /// 获取加密狗信息
        /// </summary>
        private void initionEncypt()
        {
            // Reads the key's read-only block, then its writable block; either failure shows the
            // no-key message. On success it builds the multi-line status text and caches the
            // workstation and site limits used by radButton6_Click. An early return leaves
            // _WinLimit and _WebLimit as they were, which is 0 if they were never read.
            UInt32 result;
            KEY_READONLYDATA data1 = new KEY_READONLYDATA();
            KEY_WRITEABLEDATA data2 = new KEY_WRITEABLEDATA();
            result = CElepKey.ReadKey(ref data1);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                radlblEncyptState.Text = "未检测到您的计算机上有加密狗插入!";
                return;
            }
            result = CElepKey.ReadKey(ref data2);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                radlblEncyptState.Text = "未检测到您的计算机上有加密狗插入!";
                return;
            }
            // Both reads can succeed while the serial string is still empty. That case is reported
            // separately and stops before the limits are updated.
            if (CElepKey.SerialNumberString == "")
            {
                radlblEncyptState.Text = "获取加密狗序列号失败！";
                return;
            }
            string lblstring = "";
            lblstring += "HID:      " + CElepKey.SerialNumberString + "\r\n\r\n";
            lblstring += "用户编号: " + data1.szUserID + "\r\n\r\n";
            lblstring += "用户名称: " + data2.szUserName + "\r\n\r\n";
            lblstring += "产品编号: " + data1.szProductID + "\r\n\r\n";
            lblstring += "代理编号: " + data1.szAgentID + "\r\n\r\n";
            // The OEM version is appended unless it equals "无" ("none"), in which case nothing is
            // shown after the spaces.
            lblstring += "产品版本: " + data1.szProductVersion + "      " + (data1.szOEMVersion == "无" ? "" : data1.szOEMVersion) + "\r\n\r\n";
            // lWarrants[1] is the site limit, the same value stored in _WebLimit below. A value of
            // -1 is displayed as unlimited sites instead of the number.
            lblstring += "授权站点: " + (data1.lWarrants[1].ToString() == "-1" ? "无限站点" : data1.lWarrants[1].ToString()) + "\r\n\r\n";
            lblstring += "激活状态:" + (ActivetionValidate() ? "已激活" : "未激活") + "\r\n\r\n";
            // Index 0 goes to _WinLimit and index 1 to _WebLimit. Both go through ToString and
            // int.Parse, so the stored values equal the raw warrant entries.
            _WinLimit = int.Parse(data1.lWarrants[0].ToString());
            _WebLimit = int.Parse(data1.lWarrants[1].ToString());
            this.radlblEncyptState.Text = lblstring;

        }
        /// <summary>
        /// Returns only the out flag from CElepKey.IsActive. The method's return code is not
        /// examined.
        /// </summary>
        private bool ActivetionValidate()
        {
            bool b;
            CElepKey.IsActive(out b);
            return b;
        }

        /// <summary>
        /// 初始化数据库连接信息
        /// </summary>
        private void initionConn()
        {
            // An empty _connStr leaves the settings fields untouched.
            if (_connStr == "")
            {
                return;
            }
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(_connStr);
            radTxtDBName.Text = csb.InitialCatalog;
            // Splits DataSource at the first comma into server and port. "db01,1433" gives server
            // "db01" and port "1433"; "db01" gives server "db01" and an empty port box.
            radTxtDataSouse.Text = csb.DataSource.Contains(",") ? csb.DataSource.Substring(0, csb.DataSource.IndexOf(",")) : csb.DataSource;
            radTxtServerPort.Text = csb.DataSource.Contains(",") ? csb.DataSource.Substring(csb.DataSource.IndexOf(",") + 1) : "";
            // With SQL authentication, the SQL radio button is set and the stored user name and
            // password are shown. With integrated security, the Windows radio button is set
            // instead.
            if (!csb.IntegratedSecurity)
            {
                radRBtnSQLValidate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
                radtxtUserName.Text = csb.UserID;
                radtxtUserPWD.Text = csb.Password;
            }
            else
            {
                radRBtnWinValidate.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            }
        }

        /// <summary>
        /// 保存参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Builds a fresh connection string from the fields, reversing the split done in
            // initionConn. Server "db01" and port " 1433 " become DataSource "db01,1433"; an empty
            // or blank port adds no comma.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = radTxtDataSouse.Text + (radTxtServerPort.Text.Trim() != "" ? "," + radTxtServerPort.Text.Trim() : "");
            csb.InitialCatalog = radTxtDBName.Text;
            if (radRBtnWinValidate.IsChecked)
            {
                csb.IntegratedSecurity = true;
            }
            else
            {
                csb.UserID = radtxtUserName.Text;
                csb.Password = radtxtUserPWD.Text;
                // Keeps the password in the connection string after a connection is opened with
                // it. SQL authentication needs this because the same string is written to the
                // config files below.
                csb.PersistSecurityInfo = true;
            }

            // Test-opens the connection only to validate the settings. On failure the user may
            // still choose to save; that choice is logged as 1004, while answering No leaves both
            // config files untouched.
            try
            {
                SqlConnection con = new SqlConnection(csb.ConnectionString);
                con.Open();
                con.Close();
            }
            catch
            {
                DialogResult ans = MessageBox.Show("此参数设置信息未能通过验证，要继续保存吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                if (ans != DialogResult.Yes)
                {
                    return;
                }
                S_AddLog(1004, "参数设置信息未能通过验证,但仍保存设置。");
            }
            // Writes the same string into three places in Web.config: both named connectionStrings
            // entries and the log4net appender's connectionString value. This keeps the
            // application and its database logging on one database.
            XmlDocument doc = new XmlDocument();
            doc.Load(_pathWebConfig);
            doc.SelectSingleNode(@"//connectionStrings/add[@name='PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString']").Attributes["connectionString"].Value = csb.ConnectionString;
            doc.SelectSingleNode(@"//connectionStrings/add[@name='PELRILOR.Workflow.DataContext.Properties.Settings.ECellConnectionString']").Attributes["connectionString"].Value = csb.ConnectionString;
            doc.SelectSingleNode(@"//log4net/appender/connectionString").Attributes["value"].Value = csb.ConnectionString;
            doc.Save(_pathWebConfig);

            // The tool's own exe.config gets the matching entry, so both files describe the same
            // database.
            doc = new XmlDocument();
            doc.Load(System.IO.Path.Combine(Application.StartupPath, "EcellDataBack.exe.config"));
            doc.SelectSingleNode(@"//connectionStrings/add[@name='PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString']").Attributes["connectionString"].Value = csb.ConnectionString;
            doc.Save(System.IO.Path.Combine(Application.StartupPath, "EcellDataBack.exe.config"));
            // Reloads from the file just saved, so _connStr and the fields reflect what was
            // persisted. Clearing _hadGetVerInfo makes the version tab query the new database the
            // next time it is selected.
            EcellControl_Load(null, null);
            _hadGetVerInfo = false;
            S_AddLog(1003, "参数设置更改成功！");
            MessageBox.Show("参数设置更改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 重新加载参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Discards unsaved edits by reloading the settings from Web.config.
            EcellControl_Load(sender, e);
        }

        /// <summary>
        /// Browse handler for the backup file. A new dialog replaces saveDBack each time.
        /// radbtnDbBackUp_Click later reads saveDBack.FileName, not the text box, and
        /// radButton5_Click and radButton6_Click also assign saveDBack.
        /// </summary>
        private void radButton2_Click(object sender, EventArgs e)
        {
            saveDBack = new SaveFileDialog();
            saveDBack.CheckPathExists = true;
            saveDBack.DefaultExt = "数据库备份文件(*.bak)|*.bak";
            saveDBack.FileName = DateTime.Now.ToString("yyyyMMddhhmmss") + ".bak";
            saveDBack.Filter = "数据库备份文件(*.bak)|*.bak";
            saveDBack.Title = "保存数据库备份文件";
            // Starts in a DataBack folder under the tool's startup directory.
            saveDBack.InitialDirectory = Application.StartupPath + "\\DataBack\\";
            if (saveDBack.ShowDialog() == DialogResult.OK)
            {
                // The missing-config check runs only after a file is chosen. Only on success are
                // the backup button and the step-two label enabled.
                if (_connStr == "")
                {
                    MessageBox.Show("无法找到数据库配置文件，不能继续进行数据备份的操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {

                    radtxtBackName.Text = saveDBack.FileName;
                    radbtnDbBackUp.Enabled = true;
                    radlblBeginBack.Enabled = true;
                }
            }
        }

        private void radbtnDbBackUp_Click(object sender, EventArgs e)
        {

            // Every connection made from this builder waits up to 600 seconds, covering both the
            // test open and the backup command.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(_connStr);
            csb.ConnectTimeout = 600;
            using (SqlConnection con = new SqlConnection(csb.ConnectionString))
            {
                try
                {
                    // A throw-away open first, so a bad configuration produces the settings hint
                    // instead of a raw backup error.
                    con.Open();
                    con.Close();
                }
                catch
                {
                    MessageBox.Show("未能连接到数据库，请先在参数设置里填写正确的数据库配置信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // WITH INIT overwrites any backup sets already in the target file rather than
                // appending to them. The database name comes from con.Database, which reports the
                // connection string's Initial Catalog while the connection is closed.
                string queryString = "BackUp DataBase @dbName To Disk = @fileName with init";
                SqlCommand command = new SqlCommand(queryString, con);
                command.Parameters.AddWithValue("@dbName", con.Database);
                command.Parameters.AddWithValue("@fileName", saveDBack.FileName);
                try
                {
                    // Allows the BACKUP statement up to 600 seconds before the client gives up.
                    command.CommandTimeout = 600;
                    con.Open();
                    command.ExecuteNonQuery();
                    con.Close();
                    radlblBackOK.Enabled = true;
                    // Reads the finished file's name and size for the log entry. The path is
                    // opened on this machine, after the server has written it.
                    FileInfo fi = new FileInfo(saveDBack.FileName);
                    S_AddLog(1006, "数据库已成功备份！(" + fi.Name + fi.Length + "字节)");
                    MessageBox.Show("数据库已成功备份！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ee)
                {
                    S_AddLog(1005, "数据库备份失败！" + ee.Message);
                    string message = "数据库备份失败！\n\n";
                    // The path is opened by the SQL Server instance, not by this process, so a
                    // folder it cannot write to is a common failure. A message containing the
                    // localized "cannot open backup device" text gets a hint to pick another
                    // folder; any other error is shown as is.
                    if (ee.Message.Contains("无法打开备份设备"))
                    {
                        message += "可能是您对选择的备份文件夹权限不足，请更换备份文件夹重试！";
                    }
                    else
                    {
                        message += "错误信息:\n" + ee.Message;
                    }
                    MessageBox.Show(message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
        }

        /// <summary>
        /// Browse handler for the restore file. The text box is filled even when _connStr is empty,
        /// but the restore button then stays disabled.
        /// </summary>
        private void radButton3_Click(object sender, EventArgs e)
        {
            openFDlgRestalDB = new OpenFileDialog();
            openFDlgRestalDB.CheckPathExists = true;
            openFDlgRestalDB.DefaultExt = "数据库备份文件(*.bak)|*.bak";
            openFDlgRestalDB.Filter = "数据库备份文件(*.bak)|*.bak";
            openFDlgRestalDB.Title = "还原数据库备份";
            openFDlgRestalDB.InitialDirectory = Application.StartupPath + "\\DataBack\\";
            if (openFDlgRestalDB.ShowDialog() == DialogResult.OK)
            {
                radTxtDBRestoreFile.Text = openFDlgRestalDB.FileName;
                if (_connStr == "")
                {
                    MessageBox.Show("无法找到数据库配置文件，不能继续进行数据还原的操作！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    radbtnBeginRestore.Enabled = false;
                    radlblBeginRestore.Enabled = false;
                }
                else
                {
                    radbtnBeginRestore.Enabled = true;
                    radlblBeginRestore.Enabled = true;
                }
            }
        }

        private void radbtnBeginRestore_Click(object sender, EventArgs e)
        {
            // dbValidate must confirm that the database's newest marker date matches the
            // register's last tryout time before any restore is attempted.
            if (!dbValidate())
            {
                MessageBox.Show("不满足数据库恢复条件!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The text box can be edited after browsing, so existence is checked on its current
            // text.
            if (!File.Exists(radTxtDBRestoreFile.Text))
            {
                MessageBox.Show("选择的数据库备份文件不存在!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                // Connects to master, because a database cannot be restored over while the session
                // is using it. dbName keeps the original Initial Catalog as the restore target.
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder(_connStr);
                string dbName = csb.InitialCatalog;
                csb.InitialCatalog = "master";
                csb.ConnectTimeout = 600;
                string conStr = csb.ConnectionString;

                using (SqlConnection conn = new SqlConnection(conStr))
                {
                    conn.Open();
                    // Finds every session attached to the target database through sysprocesses
                    // joined to sysdatabases. Each one is killed so RESTORE can take exclusive
                    // access.
                    SqlDataAdapter adapter = new SqlDataAdapter("SELECT spid FROM sysprocesses ,sysdatabases WHERE sysprocesses.dbid=sysdatabases.dbid AND sysdatabases.Name=@dbName", conn);
                    adapter.SelectCommand.Parameters.AddWithValue("@dbName", dbName);
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        SqlCommand command = new SqlCommand("kill " + dr[0].ToString(), conn);
                        command.ExecuteNonQuery();
                    }
                    // FILE=1 restores the first backup set in the file. REPLACE overwrites the
                    // existing database even when the backup came from a database with another
                    // name.
                    SqlCommand commandDrop = new SqlCommand("restore database @dbName from disk=@fileName with file=1,replace", conn);
                    commandDrop.Parameters.AddWithValue("@dbName", dbName);
                    commandDrop.Parameters.AddWithValue("@fileName", radTxtDBRestoreFile.Text);
                    commandDrop.CommandTimeout = 600;
                    commandDrop.ExecuteNonQuery();
                    conn.Close();
                }
                // The restored LogInfo holds whatever marker date was current when the backup was
                // made. iniNewDB rewrites it to the register's last tryout time so the next
                // dbValidate succeeds.
                iniNewDB(_register.GetLastTryoutTime);
                FileInfo fi = new FileInfo(radTxtDBRestoreFile.Text);
                S_AddLog(1007, "数据库已成功还原！(" + fi.Name + "," + fi.Length + "字节");
                radlblRestoreOK.Enabled = true;
                MessageBox.Show("数据库已恢复成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                // Covers failures of the connection, the kill loop, the restore and the log step.
                // iniNewDB handles its own errors and never reaches this catch.
                S_AddLog(1008, "数据库还原失败！(" + err.Message);
                MessageBox.Show("数据库已恢复失败！\n\n错误信息：\n" + err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 初始化修改登录时间
        /// </summary>
        /// <param name="modifyTime"></param>
        private void iniNewDB(DateTime modifyTime)
        {
            // Makes up to three attempts. Any exception moves on to the next attempt, and after
            // three failures the method returns without reporting anything.
            using (SqlConnection conn = new SqlConnection(_connStr))
            {
                for (int i = 0; i < 3; i++)
                {
                    try
                    {
                        conn.Open();
                        // If marker rows exist, the row(s) holding the greatest Date are set to
                        // @modifyTime; otherwise one marker row is inserted with @lastTryoutTime.
                        // From the restore path both parameters carry the same value.
                        string queryString = "if((select count(*) from LogInfo where Logger='PELRILOR.Common.Ecell')>0)"
                            + " begin "
                            + "update LogInfo set Date=@modifyTime where Logger='PELRILOR.Common.Ecell' and Date=(select Max(Date) from LogInfo where Logger='PELRILOR.Common.Ecell')"
                            + " end "
                            + "else"
                            + " begin "
                            + "insert into LogInfo(Date,Logger) values(@lastTryoutTime,'PELRILOR.Common.Ecell')"
                            + " end";
                        SqlCommand command = new SqlCommand(queryString, conn);
                        command.Parameters.AddWithValue("@modifyTime", modifyTime);
                        command.Parameters.AddWithValue("@lastTryoutTime", _register.GetLastTryoutTime);
                        command.ExecuteNonQuery();
                        S_AddLog(2020, "数据库已恢复，并初始成功。");
                        conn.Close();
                        break;
                    }
                    catch
                    {
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 数据库校验更新系统时间
        /// </summary>
        /// <returns></returns>
        private bool dbValidate()
        {
            // Returns true only when the newest marker Date is within one second of
            // GetLastTryoutTime. Register at 10:00:00.4 and database at 10:00:00.9 differ by 0.5 s
            // and pass; 10:00:02 fails.
            using (SqlConnection conn = new SqlConnection(_connStr))
            {
                try
                {
                    DateTime modifyTime = _register.GetLastTryoutTime;
                    conn.Open();
                    string sqlstr2 = "select Max(Date) from LogInfo where Logger='PELRILOR.Common.Ecell'";
                    SqlDataAdapter adapter = new SqlDataAdapter(sqlstr2, conn);
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    // MAX over no rows still returns one row holding NULL, so this branch does not
                    // catch an empty log. In that case the NULL becomes an empty string,
                    // DateTime.Parse throws, and the catch returns false.
                    if (ds.Tables[0].Rows.Count == 0)//不能转换，认为编辑系统时间
                    {
                        conn.Close();
                        return false;
                    }
                    // The value is parsed from its string form using the current culture.
                    DateTime val = DateTime.Parse(ds.Tables[0].Rows[0][0].ToString());
                    TimeSpan t = val - _register.GetLastTryoutTime;
                    if (Math.Abs(t.TotalSeconds) >= 1)//相差一秒钟
                    {
                        conn.Close();
                        return false;
                    }
                    conn.Close();
                    return true;
                }
                catch
                {
                    return false;
                }
            }

        }

        private void radButton1_Click(object sender, EventArgs e)
        {
            initionEncypt();
        }

        /// <summary>
        /// Builds an upgrade request file. It serializes both key data blocks plus the serial
        /// number with BinaryFormatter, then DES-encrypts the bytes. The key and IV are the UTF-8
        /// bytes of the two constants, and DES accepts only 8-byte values, so each constant must
        /// encode to exactly 8 bytes or setting Key or IV throws.
        /// </summary>
        private void radButton5_Click(object sender, EventArgs e)
        {
            UInt32 result;
            KEY_READONLYDATA data1 = new KEY_READONLYDATA();
            KEY_WRITEABLEDATA data2 = new KEY_WRITEABLEDATA();
            result = CElepKey.ReadKey(ref data1);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                MessageBox.Show("未检测到您的计算机上有加密狗插入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            result = CElepKey.ReadKey(ref data2);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                MessageBox.Show("未检测到您的计算机上有加密狗插入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            updateStruct updateInfo = new updateStruct();
            updateInfo.data_ReadOnly = data1;
            updateInfo.data_WriteAble = data2;
            updateInfo.HID = CElepKey.SerialNumberString;
            MemoryStream ms = new MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            serializer.Serialize(ms, updateInfo);
            Byte[] binaryFile = ms.ToArray();
            String EncrptyKey = "<DESKEY>";
            String EncrptyIV = "<DES_IV>";
            byte[] byKey = null;
            byte[] byIV = null;
            DES des = DES.Create();
            SymmetricAlgorithm mCSP = new DESCryptoServiceProvider();
            byKey = System.Text.Encoding.UTF8.GetBytes(EncrptyKey);
            byIV = System.Text.Encoding.UTF8.GetBytes(EncrptyIV);
            mCSP.Key = byKey;
            mCSP.IV = byIV;
            MemoryStream inputStream = new MemoryStream();
            CryptoStream csStream = new CryptoStream(inputStream, mCSP.CreateEncryptor(), CryptoStreamMode.Write);
            csStream.Write(binaryFile, 0, binaryFile.Length);
            // FlushFinalBlock writes the padded last block, so the ciphertext length is the
            // serialized length rounded up to a multiple of 8; 1000 bytes become 1008. Closing the
            // CryptoStream also closes inputStream, but MemoryStream.ToArray still works on a
            // closed stream.
            csStream.FlushFinalBlock();
            csStream.Close();
            // Encryption happens before the path is asked for. Cancelling the dialog discards the
            // result and writes nothing.
            saveDBack = new SaveFileDialog();
            saveDBack.CheckPathExists = true;
            saveDBack.DefaultExt = "ECell版本升级请求文件(*.rqt)|*.rqt";
            saveDBack.Filter = "ECell版本升级请求文件(*.rqt)|*.rqt";
            saveDBack.Title = "生成升级请求文件";
            saveDBack.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (saveDBack.ShowDialog() == DialogResult.OK)
            {
                File.WriteAllBytes(saveDBack.FileName, inputStream.ToArray());
                S_AddLog(1009, "ECell版本升级请求文件创建成功！");
                MessageBox.Show("ECell版本升级请求文件创建成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void radButton2_Click_1(object sender, EventArgs e)
        {
            // Both key blocks are read only to confirm the key is present; neither is used
            // afterwards.
            UInt32 result;
            KEY_READONLYDATA data1 = new KEY_READONLYDATA();
            result = CElepKey.ReadKey(ref data1);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                MessageBox.Show("未检测到您的计算机上有加密狗插入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            KEY_WRITEABLEDATA data2 = new KEY_WRITEABLEDATA();
            result = CElepKey.ReadKey(ref data2);
            if (result != (uint)CElepAPI.ELEP_SUCCESS)
            {
                MessageBox.Show("未检测到您的计算机上有加密狗插入!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            openFDlgRestalDB = new OpenFileDialog();
            openFDlgRestalDB.CheckPathExists = true;
            openFDlgRestalDB.DefaultExt = "ECell升级文件(*.bin)|*.bin";
            openFDlgRestalDB.Filter = "ECell升级文件(*.bin)|*.bin";
            openFDlgRestalDB.Title = "ECell升级文件";
            openFDlgRestalDB.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (openFDlgRestalDB.ShowDialog() == DialogResult.OK)
            {
                Byte[] byPack = File.ReadAllBytes(openFDlgRestalDB.FileName);
                // The file's bytes are passed to the key unchanged. Only a failed import is
                // logged; success shows a message only.
                if (CElepKey.ImportUpgradePack(byPack) == (uint)CElepAPI.ELEP_SUCCESS)
                {
                    MessageBox.Show("ECell加密锁升级成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    S_AddLog(1010, "无效的升级包！加密锁升级失败！");
                    MessageBox.Show("无效的升级包！加密锁升级失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void radButton4_Click(object sender, EventArgs e)
        {
            // Writes the current status label text to a file on the desktop, replacing any earlier
            // export. Process.Start then opens it with the program associated with .txt files.
            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), "ECell加密锁状态信息.txt");
            File.WriteAllText(filePath, this.radlblEncyptState.Text);
            Process.Start(filePath);
        }

        private void radButton6_Click(object sender, EventArgs e)
        {
            saveDBack = new SaveFileDialog();
            saveDBack.CheckPathExists = true;
            saveDBack.DefaultExt = "ECell试用延长请求文件(*.rqt)|*.rqt";
            saveDBack.Filter = "ECell试用延长请求文件(*.rqt)|*.rqt";
            saveDBack.Title = "ECell试用延长请求";
            saveDBack.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (saveDBack.ShowDialog() == DialogResult.OK)
            {
                int timeout = 0;
                int WebLimit = 0;
                int WinLimit = 0;
                string HardId = "";
                string mac = "";
                try
                {
                    // Calling initionEncypt refreshes _WinLimit and _WebLimit. When no key is
                    // found it returns without throwing, so the request carries the previous
                    // limits, 0 if they were never read.
                    initionEncypt();
                    HardId = PELRILOR.Common.LocalManchineUtil.getFirstDiskID();
                    mac = PELRILOR.Common.LocalManchineUtil.GetCustomerMac();
                    WebLimit = _WebLimit;
                    WinLimit = _WinLimit;
                }
                catch
                {
                    MessageBox.Show("ECell试用延长请求文件生成失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // TryTimes is always 0 in the request, since timeout is never changed. The file is
                // written by Tryout.Save using the given key string.
                PELRILOR.SysManager.Imp.Tryout t = new PELRILOR.SysManager.Imp.Tryout()
                {
                    CreateAt = DateTime.Now,
                    TryTimes = timeout,
                    WebLimit = WebLimit,
                    WinLimit = WinLimit,
                    HardId = HardId,
                    Mac = mac
                };
                PELRILOR.SysManager.Imp.Tryout.Save(saveDBack.FileName, t, "<TRYOUT_KEY>");
                S_AddLog(1011, "ECell试用延长请求文件已成功生成！");
                MessageBox.Show("ECell试用延长请求文件已成功生成！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void radButton7_Click(object sender, EventArgs e)
        {
            openFDlgRestalDB = new OpenFileDialog();
            openFDlgRestalDB.CheckPathExists = true;
            openFDlgRestalDB.DefaultExt = "ECell试用延长升级文件(*.bin)|*.bin";
            openFDlgRestalDB.Filter = "ECell试用延长升级文件(*.bin)|*.bin";
            openFDlgRestalDB.Title = "ECell试用延长";
            openFDlgRestalDB.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            if (openFDlgRestalDB.ShowDialog() == DialogResult.OK)
            {
                // WaitTryOutDlg receives the chosen pack file. After it closes with OK, its
                // AddTimes holds how many trial uses were added.
                WaitTryOutDlg dlg = new WaitTryOutDlg(openFDlgRestalDB.FileName);
                dlg.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = DialogResult.No;
                try
                {
                    result = dlg.ShowDialog(this);
                }
                catch
                {
                    S_AddLog(1013, "ECell试用次数增加失败！");
                    dlg.Close();
                    MessageBox.Show("ECell试用次数增加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                if (result == DialogResult.OK)
                {
                    int offset = dlg.AddTimes;
                    // An OK result that added 0 uses is treated as an invalid pack.
                    if (offset == 0)
                    {
                        S_AddLog(1111, "ECell试用次数增加操作中，没有增加次数！可能是无效的试用延长升级包！");
                        MessageBox.Show("无效的试用延长升级包！ECell试用次数增加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        dlg.Close();
                        S_AddLog(1012, "ECell试用次数已增加" + offset + "次！");
                        MessageBox.Show("ECell试用次数已增加" + offset + "次！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Shows the added count in the step-four label and enables the label.
                        this.radLabel8.Text = "第四步：ECell试用次数已增加" + offset + "次！";
                        this.radLabel8.Enabled = true;
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("ECell试用次数增加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

            }
        }

        private void radTabStrip1_TabSelected(object sender, Telerik.WinControls.UI.TabEventArgs args)
        {
            // Skipped while the constructor runs, see _isInitial.
            if (_isInitial) return;
            if (args.TabItem == tabItem4 && !_hadGetDogInfo)
            {
                //初始化加密狗
                this.radButton1.PerformClick();
                // The key tab loads its data only the first time it is selected. After that, a key
                // inserted later needs the Refresh button.
                _hadGetDogInfo = true;
            }

            if (args.TabItem == tabItem9 && !_hadGetVerInfo)
            {
                // Queries both versions once; btnOK_Click clears the flag so a changed connection
                // is queried again.
                changeVersion();
                _hadGetVerInfo = true;
            }
        }

        #endregion

        #region 系统日志

        /// <summary>
        /// 记录日志
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="LogInfo"></param>
        public static void S_AddLog(int ID, string LogInfo)
        {
            // Opens the log file in append mode for each call, using Encoding.Default, the system
            // ANSI code page.
            using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(Application.StartupPath, "ECell Tools.log"), true, Encoding.Default))
            {
                // Removes every space and CRLF from the ID and the message, so each entry is one
                // line: ID, space, message, space, timestamp. S_AddLog(1003, "a b\r\nc") writes
                // "1003 abc" followed by the time.
                string logStr = ID.ToString().Replace(" ", "") + " ";
                logStr += LogInfo.Replace(" ", "").Replace("\r\n", "") + " ";
                logStr += DateTime.Now.ToString("yyyy-MM-dd,HH:mm:ss");
                sw.WriteLine(logStr);
                sw.Flush();
                sw.Close();
            }
        }


        #endregion

        /// <summary>
        /// Workstation and site limits from the key's warrants, set by initionEncypt and read by
        /// radButton6_Click.
        /// </summary>
        private int _WinLimit;
        private int _WebLimit;

        /// <summary>
        /// 确认修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton8_Click(object sender, EventArgs e)
        {
            // Only an exact match of the two boxes passes, and two empty boxes count as a match.
            if (radTxtNewPWD.Text != radTxtCheckPWD.Text)
            {
                errorProvider1.SetError(radTxtCheckPWD, "两次输入的密码不一致！");
                return;
            }
            else
            {
                using (SqlConnection conn = new SqlConnection(_connStr))
                {
                    try
                    {
                        conn.Open();
                    }
                    catch
                    {
                        MessageBox.Show("未能找到数据库配置信息，请在参数设置里填写正确的数据库配置信息！",
                            "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // Stores the MD5Encrypt output of the new password for the login 'admin'. The
                    // number of rows changed is not checked, so success is reported even if no
                    // such row exists.
                    string pwds = PELRILOR.Common.SecurityUtil.MD5Encrypt(radTxtNewPWD.Text);
                    string queryString = "UPDATE [PersonInfo] SET [Password]=@password WHERE [UserLogin]='admin'";
                    SqlCommand command = new SqlCommand(queryString, conn);
                    command.Parameters.AddWithValue("@password", pwds);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (System.Data.SqlClient.SqlException)
                    {
                        conn.Close();
                        S_AddLog(1100, "管理员密码修改失败！");
                        MessageBox.Show("管理员密码修改失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    conn.Close();
                    S_AddLog(1101, "管理员密码修改成功！");
                    MessageBox.Show("管理员密码修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// 升级数据库
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radButton9_Click(object sender, EventArgs e)
        {
            // _pathWebConfig stays empty only when the registry lookup in EcellControl_Load
            // failed.
            if (_pathWebConfig == "")
            {
                MessageBox.Show(this, "没有找到数据库配置文件，不能进行数据库升级！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Version DBVersion = getDBVersion();
            Version ServerVersion = getServerVersion();
            int compareResult = PELRILOR.Common.VersionCompare.Compare(DBVersion, ServerVersion);
            // The case labels follow the messages: 0 means equal versions, 1 means the database is
            // newer than the server, and -1 means the database needs upgrading.
            switch (compareResult)
            {
                case 0:
                    MessageBox.Show(this, "数据库版本与服务器程序版本一致，不需要升级！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case 1:
                    MessageBox.Show(this, "服务器程序版本低于数据库版本，请升级服务器程序版本！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case -1:
                    string[] sqlFiles = Directory.GetFiles(Path.Combine(Path.GetDirectoryName(_pathWebConfig), "update"), "*.sql");
                    var upgradeFiles = sqlFiles
                        .Where(SqlFile => getVersion(SqlFile) != null && PELRILOR.Common.VersionCompare.Compare(getVersion(SqlFile), DBVersion) == 1 && PELRILOR.Common.VersionCompare.Compare(getVersion(SqlFile), ServerVersion) != 1)
                        .OrderBy(SqlFile => getVersion(SqlFile));

                    if (upgradeFiles.ToList().Count == 0)
                    {
                        // When no script qualifies, the message names the file expected for the
                        // server version.
                        string upgradeFilePath = Path.Combine(Path.GetDirectoryName(_pathWebConfig), "Update\\" + ServerVersion.ToString() + ".sql");
                        MessageBox.Show(this, "没找到数据库升级文件 \"" + upgradeFilePath + "\"！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    if (DialogResult.Yes != MessageBox.Show(this, "为了确保数据安全，在数据库升级之前，请做好数据库备份！\n要继续数据库升级操作吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information))
                    {
                        return;
                    }

                    foreach (var sqlFile in upgradeFiles)
                    {
                        // SqlCommand cannot run GO, so each script is split into batches at lines
                        // that are only "go", ignoring case and surrounding spaces. Text after the
                        // last GO becomes the final batch, empty lines are dropped, and empty
                        // batches are skipped when run.
                        List<string> TSQL = new List<string>();
                        string CmdSQL = "";
                        foreach (string line in File.ReadAllLines(sqlFile, Encoding.Default))
                        {
                            if (line.Trim().ToLower().Equals("go"))
                            {
                                TSQL.Add(CmdSQL);
                                CmdSQL = "";
                            }
                            else
                            {
                                CmdSQL += string.IsNullOrEmpty(line) ? "" : line + "\r\n\r\n";
                            }
                        }
                        TSQL.Add(CmdSQL);

                        // Each script gets its own connection and transaction. A failure rolls
                        // back only the current script; scripts already committed stay applied,
                        // and the loop stops.
                        using (SqlConnection Con = new SqlConnection(_connStr))
                        {
                            try
                            {
                                Con.Open();
                            }
                            catch
                            {
                                MessageBox.Show(this, "未能连接到数据库，请在参数设置里填写正确的数据库配置信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }

                            //开始事务
                            SqlTransaction Tran = Con.BeginTransaction();
                            try
                            {
                                //运行每一句SQL
                                foreach (string cmd in TSQL)
                                {
                                    if (!string.IsNullOrEmpty(cmd))
                                    {
                                        new SqlCommand(cmd, Con) { Transaction = Tran }.ExecuteNonQuery();
                                    }
                                }
                                //事务提交
                                Tran.Commit();
                                Con.Close();
                            }
                            catch (Exception ex)
                            {
                                //回滚事务
                                Tran.Rollback();
                                string info = "数据库在升级到版本 " + Path.GetFileNameWithoutExtension(sqlFile) + " 时发生错误，错误信息如下：\r\n\r\n";
                                info += ex.Message + "\r\n\r\n";
                                info += "本次数据库升级操作已终止，相关的错误信息已保存在 E-Cell系统工具 日志中。";
                                S_AddLog(1200, info);
                                MessageBox.Show(this, info, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                return;
                            }
                        }
                    }
                    // Reports the version of the last script run.
                    string msg = "数据库已成功由版本 " + DBVersion.ToString() + " 升级到版本 " + getVersion(upgradeFiles.ToList().Last()).ToString() + " ！";
                    S_AddLog(1201, msg);
                    msg += "\r\n\r\n要使E-Cell立即启用新版本的数据库，需要重启IIS，现在就要重启IIS吗？";
                    if (MessageBox.Show(this, msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Runs iisreset so the web application restarts against the upgraded
                        // database.
                        Process.Start("iisreset");
                    }
                    // Re-reads both versions so the labels show the new database version.
                    changeVersion();
                    break;
            }
        }

        private Version getVersion(string FileName)
        {
            try
            {
                // Parses the file name without extension as a Version. A name like "readme", or a
                // one-part name like "1", which Version rejects, gives null and is filtered out by
                // the caller.
                return new Version(Path.GetFileNameWithoutExtension(FileName));
            }
            catch { }
            return null;
        }

        private void changeVersion()
        {
            try
            {
                // If getDBVersion returned null, the ToString call below throws. The catch then
                // hides both labels and disables the upgrade button.
                Version DBVersion = getDBVersion();
                Version ServerVersion = getServerVersion();
                this.radLblVerServer.Text = "服务器版本：   " + ServerVersion.ToString();
                this.radLblDBVersion.Text = "数据库版本：   " + DBVersion.ToString();
                radLblVerServer.Visible = true;
                radLblDBVersion.Visible = true;
                radButton9.Enabled = true;
            }
            catch (Exception ex)
            {
                S_AddLog(1202, "获取服务器版本和数据库版本失败,错误信息:" + ex.Message);
                radLblVerServer.Visible = false;
                radLblDBVersion.Visible = false;
                radButton9.Enabled = false;
            }
        }
        private Version getDBVersion()
        {
            using (SqlConnection conn = new SqlConnection(_connStr))
            {
                try
                {
                    conn.Open();
                    // Takes DictValue from the first row returned, with no WHERE or ORDER BY. Any
                    // failure, including an empty table or a non-version value, returns null.
                    string sqlstr2 = "select DictValue from DictionaryInfo";
                    SqlDataAdapter adapter = new SqlDataAdapter(sqlstr2, conn);
                    DataSet ds = new DataSet();
                    adapter.Fill(ds);
                    conn.Close();
                    return new Version(ds.Tables[0].Rows[0][0].ToString());
                }
                catch
                {
                    return null;
                }
            }
        }

        private Version getServerVersion()
        {
            // The server version is whatever SystemPlat.Version reports for the installed program.
            PELRILOR.SysManager.SystemPlat sp = new PELRILOR.SysManager.SystemPlat();
            return sp.Version;
        }
    }
}
