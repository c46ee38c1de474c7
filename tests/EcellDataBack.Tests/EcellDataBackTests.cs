/*
 * Exercises the data maintenance window EcellControl by invoking its private button handlers
 * through reflection, while a timer answers each dialog they open. Install is a class fixture
 * shared by all tests: it restores a copy of the ECell database as ECell008t, points the
 * machine-wide InstallPath registry value at a temp folder, and its Dispose puts the registry,
 * tool config and log back and drops the copy. Each test instance first rewrites both configs and
 * runs the load handler, so the window's fields hold the fixture's settings. Run returns the
 * message-box texts in the order they appeared.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using EcellDataBack;
using Microsoft.Win32;
using PELRILOR.Common;
using Xunit;

namespace EcellDataBack.Tests
{
    /// <summary>
    /// A copy of the database ECell (ECell008t, taken through the SQL Server stand-in) and an install folder with
    /// EcellWeb\Web.config pointing at it, named by the registry's InstallPath as the installer would; the tool's
    /// EcellDataBack.exe.config beside the running program (Application.StartupPath). All put back afterwards, but for
    /// the user's desktop, made where the machine has none: the tool's file dialogs open there, Mono's refuses a file
    /// name while its folder is missing, and it opens the next dialog of any program in the folder the last one was in.
    /// </summary>
    public class Install : IDisposable
    {
        /// <summary>
        /// Taken from ECELL_SQL_PORT, or 14330 if unset; used in connection strings and in
        /// rewriting the site config.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("ECELL_SQL_PORT") ?? "14330";
        public static readonly string Master = "Data Source=127.0.0.1," + Port + ";Initial Catalog=master;User ID=sa;Password=sa";
        /// <summary>
        /// Unique per fixture so that runs never share a folder; the trailing slash lets paths be
        /// built by concatenation.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "ecelltool-" + Guid.NewGuid().ToString("N")) + "/";
        public readonly string Conn = "Data Source=127.0.0.1," + Port + ";Initial Catalog=ECell008t;User ID=sa;Password=sa";
        public string WebConfig { get { return Dir + "EcellWeb/Web.config"; } }
        public readonly string ExeConfig = Path.Combine(Application.StartupPath, "EcellDataBack.exe.config");
        readonly object oldPath;
        /// <summary>
        /// Recorded at construction, so Dispose deletes the log only when the tests created it.
        /// </summary>
        readonly bool hadLog = File.Exists(Path.Combine(Application.StartupPath, "ECell Tools.log"));

        public Install()
        {
            // update receives the upgrade test's scripts.
            Directory.CreateDirectory(Dir + "EcellWeb/update");
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            // Backs up the ECell database to Dir and restores it over the fresh ECell008t. The
            // same ecell.bak is the restore test's input.
            Exec(Master, "DROP DATABASE IF EXISTS [ECell008t]", "CREATE DATABASE [ECell008t]",
                "BACKUP DATABASE [ECell] TO DISK='" + Dir + "ecell.bak'", "RESTORE DATABASE [ECell008t] FROM DISK='" + Dir + "ecell.bak' WITH REPLACE");
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\pelvarixECELL");
            // Kept for Dispose; null means no value existed, and Dispose then deletes the value
            // instead of restoring it.
            oldPath = key.GetValue("InstallPath");
            key.SetValue("InstallPath", Dir);
        }

        /// <summary>The site's web.config and the tool's own config, as installed.</summary>
        public void WriteConfigs()
        {
            // The site's web.config is found five folders above the test assembly.
            string site = Path.Combine(Path.GetDirectoryName(typeof(Install).Assembly.Location), "../../../../../site/web.config");
            // Only the data source and catalog text is replaced; if the site config lacks that
            // exact text, it is copied unchanged.
            File.WriteAllText(WebConfig, File.ReadAllText(site).Replace("127.0.0.1,14330;Initial Catalog=ECell;", "127.0.0.1," + Port + ";Initial Catalog=ECell008t;"));
            // Overwrites any config already beside the running program; Dispose deletes it.
            File.Copy(typeof(EcellControl).Assembly.Location + ".config", ExeConfig, true);
        }

        /// <summary>
        /// Runs the statements in order on one connection, each with a 600-second timeout, and
        /// returns the scalar of the last one; with no statements it returns null.
        /// </summary>
        public static object Exec(string conn, params string[] sql)
        {
            object r = null;
            using (SqlConnection c = new SqlConnection(conn))
            {
                c.Open();
                foreach (string s in sql) r = new SqlCommand(s, c) { CommandTimeout = 600 }.ExecuteScalar();
            }
            return r;
        }

        public void Dispose()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\pelvarixECELL");
            if (oldPath == null) key.DeleteValue("InstallPath"); else key.SetValue("InstallPath", oldPath);
            File.Delete(ExeConfig);
            if (!hadLog) File.Delete(Path.Combine(Application.StartupPath, "ECell Tools.log"));
            // Pooled connections would keep ECell008t in use, and the DROP would fail.
            SqlConnection.ClearAllPools();
            Exec(Master, "DROP DATABASE IF EXISTS [ECell008t]");
            Directory.Delete(Dir, true);
        }
    }

    // The window's handlers are run as its buttons run them (needs a display: run under xvfb-run -a). A timer answers
    // each message box or file dialog that comes up, in turn, and keeps the message boxes' texts.
    public class EcellDataBackTests : IClassFixture<Install>
    {
        readonly Install ins;
        /// <summary>
        /// A new window for every test, because xUnit creates a class instance per test.
        /// </summary>
        readonly EcellControl tool = new EcellControl();
        /// <summary>
        /// Shared by Run and Box and cleared at the start of each Run.
        /// </summary>
        readonly List<string> said = new List<string>();

        public EcellDataBackTests(Install ins)
        {
            this.ins = ins;
            ins.WriteConfigs();
            // Loading must show no message box.
            Assert.Empty(Run("EcellControl_Load"));
        }

        /// <summary>
        /// Reads a private field of the window by name; a wrong name makes GetField return null, so
        /// the call throws.
        /// </summary>
        T Get<T>(string field) { return (T)typeof(EcellControl).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(tool); }

        /// <summary>
        /// Each step handles one dialog, in the order the dialogs appear.
        /// </summary>
        List<string> Run(string handler, params Action<Form>[] steps)
        {
            said.Clear();
            int i = 0;
            HashSet<Form> done = new HashSet<Form>();
            // Every 300 ms, the timer takes the last visible form that has not been handled and is
            // not the wait dialog, marks it handled, and posts the next step onto it.
            using (Timer t = new Timer { Interval = 300 })
            {
                t.Tick += (s, e) =>
                {
                    Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !(x is WaitTryOutDlg) && !done.Contains(x));
                    if (f == null) return;
                    done.Add(f);
                    Action<Form> step = i < steps.Length ? steps[i++] : Box(); // one too many: kept and closed
                    f.BeginInvoke((Action)(() => step(f)));
                };
                t.Start();
                // Invoked synchronously. The handler's modal dialogs run nested message loops,
                // which is what lets the timer tick while the handler waits.
                typeof(EcellControl).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tool, new object[] { null, EventArgs.Empty });
            }
            // This is the shared list itself, which the next Run clears, so callers must read it
            // before running again.
            return said;
        }

        Action<Form> Box(DialogResult answer = DialogResult.OK)
        {
            return f =>
            {
                // Records the box's private msgbox_text. Setting DialogResult then closes the
                // modal box with that answer, such as No to decline saving.
                said.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                f.DialogResult = answer;
            };
        }

        // a file dialog: its file name box gets the path, then Open/Save
        static Action<Form> File(string path)
        {
            return f =>
            {
                IEnumerable<Control> all = Flat(f);
                // The name box is the editable combo of exact type ComboBox, not a subclass; the
                // button is the one whose text contains Open or Save.
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown && c.GetType() == typeof(ComboBox)).Text = path;
                all.OfType<Button>().First(b => b.Text.Contains("Open") || b.Text.Contains("Save")).PerformClick();
            };
        }

        /// <summary>
        /// Yields every descendant control, each parent before its children.
        /// </summary>
        static IEnumerable<Control> Flat(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Flat(x))); }

        static string ConfigConn(string file, string name)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            // Throws when no entry with that name exists.
            return doc.SelectSingleNode("//connectionStrings/add[@name='" + name + "']").Attributes["connectionString"].Value;
        }

        [Fact]
        public void SetConnection_RewritesWebConfigAndOwnConfig()
        {
            // Load filled these from the web.config written by WriteConfigs.
            Assert.Equal(new[] { "127.0.0.1", Install.Port, "ECell008t", "sa" }, new[] { "radTxtDataSouse", "radTxtServerPort", "radTxtDBName", "radtxtUserName" }.Select(n => Get<Control>(n).Text));
            Assert.Equal(new[] { "参数设置更改成功！" }, Run("btnOK_Click", Box()));
            // The saved value is the fixture's connection string with Persist Security Info=True,
            // in SqlConnectionStringBuilder's normalized form.
            string expected = new SqlConnectionStringBuilder(ins.Conn) { PersistSecurityInfo = true }.ConnectionString;
            Assert.Equal(expected, ConfigConn(ins.WebConfig, "PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString"));
            Assert.Equal(expected, ConfigConn(ins.WebConfig, "PELRILOR.Workflow.DataContext.Properties.Settings.ECellConnectionString"));
            Assert.Equal(expected, ConfigConn(ins.ExeConfig, "PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString"));
        }

        [Fact]
        public void SetConnection_NoServerName_AsksAndKeepsConfig()
        {
            string before = System.IO.File.ReadAllText(ins.WebConfig);
            // Both server name and port are cleared by one chained assignment.
            Get<Control>("radTxtDataSouse").Text = Get<Control>("radTxtServerPort").Text = "";
            Assert.Equal(new[] { "此参数设置信息未能通过验证，要继续保存吗？" }, Run("btnOK_Click", Box(DialogResult.No)));
            Assert.Equal(before, System.IO.File.ReadAllText(ins.WebConfig));
        }
        [Fact]
        public void Backup_WritesTheDatabaseToTheFile()
        {
            string file = ins.Dir + "b.bak";
            // The file name is preset and only a message box is answered, so the handler must
            // write there without showing its dialog.
            Get<SaveFileDialog>("saveDBack").FileName = file;
            Assert.Equal(new[] { "数据库已成功备份！" }, Run("radbtnDbBackUp_Click", Box()));
            // Compares the file's first five bytes with a fixed ASCII header.
            Assert.Equal("PGDMP", System.Text.Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(file), 0, 5));
        }

        [Fact]
        public void Restore_IsRefusedWithoutTrialData()
        {
            // Offers the fixture's own backup, which the handler refuses with a single message.
            Get<Control>("radTxtDBRestoreFile").Text = ins.Dir + "ecell.bak";
            Assert.Equal(new[] { "不满足数据库恢复条件!" }, Run("radbtnBeginRestore_Click", Box()));
        }

        [Fact]
        public void Upgrade_RunsScriptsInVersionOrder_UpToTheServerVersion()
        {
            Install.Exec(ins.Conn, "UPDATE DictionaryInfo SET DictValue='0.9.0.0' WHERE DictKey='Version'",
                "INSERT INTO DictionaryInfo (DictName, DictKey, DictValue) VALUES ('邮件设置', 'Server', 'smtp')"); // a second dictionary's row
            string up = ins.Dir + "EcellWeb/update/";
            System.IO.File.WriteAllText(up + "1.0.0.0.sql", "UPDATE DictionaryInfo SET DictValue='1.0.0.0' WHERE DictKey='Version'\ngo\n");
            System.IO.File.WriteAllText(up + "0.9.5.0.sql", "UPDATE DictionaryInfo SET DictValue='0.9.5.0' WHERE DictKey='Version'\n");
            System.IO.File.WriteAllText(up + "2.0.0.0.sql", "not sql\n");
            try
            {
                // The first box, the backup warning, is answered Yes and the second, the result,
                // No.
                List<string> msgs = Run("radButton9_Click", Box(DialogResult.Yes), Box(DialogResult.No));
                Assert.StartsWith("为了确保数据安全", msgs[0]);
                Assert.StartsWith("数据库已成功由版本 0.9.0.0 升级到版本 1.0.0.0 ！", msgs[1]);
                Assert.Equal("1.0.0.0", Install.Exec(ins.Conn, "SELECT DictValue FROM DictionaryInfo WHERE DictKey='Version'"));
                Assert.True(Get<Control>("radButton9").Enabled); // the version was read again after the upgrade
                Assert.Equal(new[] { "数据库版本与服务器程序版本一致，不需要升级！" }, Run("radButton9_Click", Box()));
            }
            finally
            {
                // Runs even when asserts fail, because the database is shared with the other
                // tests.
                Install.Exec(ins.Conn, "UPDATE DictionaryInfo SET DictValue='1.0.0.0' WHERE DictKey='Version'", "DELETE FROM DictionaryInfo WHERE DictName='邮件设置'");
                foreach (string f in Directory.GetFiles(up)) System.IO.File.Delete(f);
            }
        }

        [Fact]
        public void AdminPassword_IsStoredAsMD5()
        {
            Get<Control>("radTxtNewPWD").Text = Get<Control>("radTxtCheckPWD").Text = "n3w";
            Assert.Equal(new[] { "管理员密码修改成功！" }, Run("radButton8_Click", Box()));
            // MD5Encrypt gives the value expected in PersonInfo.
            Assert.Equal(SecurityUtil.MD5Encrypt("n3w"), Install.Exec(ins.Conn, "SELECT Password FROM PersonInfo WHERE UserLogin='admin'"));
        }

        [Fact]
        public void About_ShowsTheToolVersion()
        {
            Assert.Equal("E-Cell 系统工具版本：    1.0.0.0", Get<Control>("radLabel13").Text);
        }

        [Fact]
        public void DongleStatusAndUpgrade_FindNoDongle()
        {
            // Fills the dongle status label; any box that comes up is recorded and closed by the
            // default step.
            Run("radButton1_Click");
            Assert.Equal("未检测到您的计算机上有加密狗插入!", Get<Control>("radlblEncyptState").Text);
            Assert.Equal(new[] { "未检测到您的计算机上有加密狗插入!" }, Run("radButton5_Click", Box()));
            Assert.Equal(new[] { "未检测到您的计算机上有加密狗插入!" }, Run("radButton2_Click_1", Box()));
        }

        [Fact]
        public void TrialExtension_RequestIsWritten_ImportIsRefused()
        {
            string rqt = ins.Dir + "t.rqt";
            // The save dialog gets rqt, then the success box is answered.
            Assert.Equal(new[] { "ECell试用延长请求文件已成功生成！" }, Run("radButton6_Click", File(rqt), Box()));
            Assert.True(new FileInfo(rqt).Length > 0);
            // Importing the same request file back is refused.
            Assert.Equal(new[] { "ECell试用次数增加失败！" }, Run("radButton7_Click", File(rqt), Box()));
        }
    }
}
