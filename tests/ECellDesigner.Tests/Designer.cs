using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DrameTix.SystemPlatReference;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using PELRILOR.Factory;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ECellDesigner.Tests
{
    /// <summary>
    /// The designer signed in as ServerHelper is after a successful sign-in: 010's SystemPlatService hosted in this process
    /// (basicHttp, a free port of 127.0.0.1) with its system signed in as the administrator (without passing the licence
    /// check), ServerHelper's client pointed at it, and MainForm running on a UI thread of its own for the whole run.
    /// The started database (scripts/db-start.sh) and app.config's settings (handed to ConfigurationManager).
    /// </summary>
    static class Designer
    {
        public static readonly Guid AdminId = new Guid("3e1d5c7a-9b2f-4d6e-8a1c-0f9e8d7c6b50");
        static MainForm s_form;

        static Designer()
        {
            // 服务与客户端不在测试线程的同步上下文上完成调用（它在此等界面，界面线程的调用会卡住）
            SynchronizationContext sc = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            global::Tests.TestConfig.Load(typeof(Designer));

            // 登录后的服务端状态：系统以管理员登录（不经过授权检查）
            MelveTor.SystemPlatService service = new MelveTor.SystemPlatService();
            SystemPlat sys = (SystemPlat)SystemFactory.Instance.CreatSystem(AdminId);
            typeof(SystemPlat).GetField("_LoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys,
                new LoginInfo { ClientType = ClientType.WindowForm, LogId = "admin", LogAt = DateTime.Now, IpAddress = "127.0.0.1" });
            typeof(MelveTor.SystemPlatService).GetField("_system", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(service, sys);
            s_service = service;
            BasicHttpBinding binding;
            EndpointAddress address = Host(service, typeof(MelveTor.ISystemPlatService), "SystemPlatService.svc", out binding);

            // 客户端：ServerHelper 登录成功后持有的系统平台客户端和当前用户
            SystemPlatServiceClient client = new SystemPlatServiceClient(binding, address);
            MelveTor.KnownTypesBehavior.Apply(client.Endpoint);
            typeof(ServerHelper).GetField("_SystemServer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ServerHelper.Instance, client);
            ServerHelper.Instance.LoginId = "admin";
            ServerHelper.Instance.UpdataCurrentUserId();

            // 界面线程不碰本类的静态成员（本类的静态构造还没结束）
            ManualResetEvent shown = new ManualResetEvent(false);
            MainForm form = null;
            Thread ui = new Thread(() =>
            {
                WindowsFormsSynchronizationContext.AutoInstall = false;
                form = new MainForm(new ProgressHelper());
                form.Shown += (s, e) => shown.Set();
                Application.Run(form);
            }) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            shown.WaitOne();
            s_form = form;
            Func<Control, IEnumerable<Control>> all = null;      // 界面线程上（不用本类的静态成员）
            all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
            StartViews = (string[])form.Invoke(new Func<string[]>(() => all(form).OfType<IDockView>().Select(v => v.GetType().Name).ToArray()));
            SynchronizationContext.SetSynchronizationContext(sc);
        }

        static MelveTor.SystemPlatService s_service;

        /// <summary>The views MainForm opened at its start.</summary>
        public static readonly string[] StartViews;

        /// <summary>The hosted service reads its menu trees afresh (the site makes a service per call; this one holds them for the run).</summary>
        public static void FreshMenus() { typeof(MelveTor.SystemPlatService).GetField("_menuService", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(s_service, new MelveTor.MenuService()); }

        /// <summary>Hosts a service object (basicHttp, a free port of 127.0.0.1) as the site serves it under that name.</summary>
        public static EndpointAddress Host(object service, Type contract, string name, out BasicHttpBinding binding)
        {
            binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxStringContentLength = binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string uri = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/" + name;
            l.Stop();
            ServiceHost host = new ServiceHost(service, new Uri(uri));
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().InstanceContextMode = InstanceContextMode.Single;
            host.Description.Behaviors.Find<System.ServiceModel.Description.ServiceDebugBehavior>().IncludeExceptionDetailInFaults = true;
            host.Description.Behaviors.Find<ServiceBehaviorAttribute>().UseSynchronizationContext = false;   // 请求不排到测试线程的同步上下文（它在等界面）
            MelveTor.KnownTypesBehavior.Apply(host.AddServiceEndpoint(contract, binding, ""));
            host.Open();
            return new EndpointAddress(uri);
        }

        public static MainForm Form { get { return s_form; } }

        /// <summary>Runs a on the UI thread.</summary>
        public static void Do(Action a) { s_form.Invoke(a); }
        public static T Get<T>(Func<T> f) { T t = default(T); s_form.Invoke(new Action(() => t = f())); return t; }

        /// <summary>MainForm's field (a ribbon element, a menu item...).</summary>
        public static T Field<T>(string name) { return (T)typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s_form); }

        /// <summary>Clicks a ribbon/menu element of MainForm (on the UI thread, not waiting: it may open a modal dialog).</summary>
        public static IAsyncResult Click(string element)
        {
            object e = typeof(MainForm).GetField(element, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(s_form);
            return s_form.BeginInvoke(new Action(() => e.GetType().GetMethod("PerformClick").Invoke(e, null)));
        }

        /// <summary>Waits for the open dialog of type T and runs act on it (on the UI thread).</summary>
        public static void Dialog<T>(Action<T> act) where T : Form { Dialog<T>(f => true, act); }
        public static void Dialog<T>(Func<T, bool> which, Action<T> act) where T : Form
        {
            T dlg = null;
            for (int i = 0; i < 300 && dlg == null; i++)
            {
                dlg = Get(() => Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && which(f)));
                if (dlg == null) Thread.Sleep(100);
            }
            Assert.True(dlg != null, typeof(T).Name + " not shown; open: " + Get(() => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text))));
            Do(() => act(dlg));
        }

        /// <summary>A new business package, picked in the left tree.</summary>
        public static Guid Bp()
        {
            Assert.NotNull(Form);
            PELRILOR.Model.BusinessPackageInfo bp = ServerHelper.Instance.BillServer.InitBP();
            bp.Id = Guid.NewGuid();
            bp.BusinessName = "业务包" + bp.Id.ToString("N").Substring(0, 8);
            ServerHelper.Instance.BillServer.SaveBusinessPackage(bp, new System.Collections.Generic.List<PELRILOR.Model.BusinessArgInfo>());
            Do(() =>
            {
                ((Telerik.WinControls.Docking.UserDockForm)ECellDesigner.BusinessDesignPage2.S_Singleton.Parent).Activate();   // 左侧“业务设计”页
                TreeView tree = Of<TreeView>(ECellDesigner.BusinessDesignPage2.S_Singleton, "_tree");
                ECellDesigner.BusinessDesignPage2.S_Singleton.Fresh();
                tree.SelectedNode = tree.Nodes.Cast<TreeNode>().Single(n => ((PELRILOR.Model.BusinessPackageInfo)n.Tag).Id == bp.Id);
            });
            return bp.Id;
        }

        /// <summary>
        /// A form saved through the server in package bp (as the designer saves a bill): one main table t, a field per
        /// name/cell-type pair; each name in column 1 of its row of the sheet, its data item beside it.
        /// </summary>
        public static FormListInfo SavedBill(Guid bp, out TableMapInfo t, params string[] nameAndType)
        {
            FormListInfo f = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp, FormName = "表单" + Guid.NewGuid().ToString("N").Substring(0, 8), FormType = (short)FormBaseType.Bill, WebUse = 1, CreateTime = DateTime.Now, UpdTime = DateTime.Now, CreaterUserid = ServerHelper.Instance.CurrentUserId };
            TableMapInfo table = t = new TableMapInfo { Id = Guid.NewGuid(), Formid = f.Id, Name = "主表" + f.FormName.Substring(2), OtherType = 11, IdType = 1, Oid = bp, TrueName = "T" + f.Id.ToString("N") };
            var fields = new List<FieldMapInfo>();
            var items = new List<FormItemInfo>();
            for (int i = 0; i < nameAndType.Length; i += 2)
            {
                fields.Add(new FieldMapInfo { Id = Guid.NewGuid(), Tableid = table.Id, Name = nameAndType[i], TrueName = "F" + nameAndType[i], IsNull = 1 });
                items.Add(new FormItemInfo(Guid.NewGuid(), f.Id, table.Id, fields.Last().Id, 0, 2, i / 2 + 1, 50, nameAndType[i + 1]));
            }
            byte[] sheet = Get(() =>
            {
                using (AxCELL50Lib_ECELL.AxCell c = new AxCELL50Lib_ECELL.AxCell())
                {
                    c.CreateControl();
                    foreach (FormItemInfo item in items)
                    {
                        c.SetCellString(1, item.Y, 0, fields.Single(x => x.Id == item.Fieldid).Name);
                        c.SetCellNote(item.X, item.Y, 0, item.Fieldid.ToString());
                    }
                    object o = null;
                    c.SaveToBuffer(ref o);
                    return (byte[])o;
                }
            });
            Assert.True(ServerHelper.Instance.BillServer.SaveBill(f, new List<TableMapInfo> { table }, fields,
                new FormCellInfo(Guid.NewGuid(), f.Id, sheet, "", "", sheet, bp, 0), items, new List<CellTypeInfo>()));
            return f;
        }

        /// <summary>Answers the open message box (Yes/OK) and gives its text.</summary>
        public static string Box()
        {
            string text = null;
            Dialog<Form>(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                MessageBoxButtons b = Of<MessageBoxButtons>(f, "msgbox_buttons");
                text = Of<string>(f, "msgbox_text");
                f.DialogResult = b == MessageBoxButtons.YesNo || b == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
            });
            return text;
        }

        /// <summary>The open dialog of type T.</summary>
        public static T Find<T>() where T : Form { T f = null; Dialog<T>(d => f = d); return f; }

        /// <summary>Clicks the button of that text in a dialog or view (not waiting: it may open a message box).</summary>
        public static IAsyncResult Press(Control d, string text = "确定")
        {
            Control b = Get(() => All(d).First(c => c.Text == text && c.GetType().GetMethod("PerformClick", Type.EmptyTypes) != null));
            return s_form.BeginInvoke(new Action(() => b.GetType().GetMethod("PerformClick", Type.EmptyTypes).Invoke(b, null)));
        }
        public static System.Collections.Generic.IEnumerable<Control> All(Control c) { return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x))); }

        /// <summary>Waits for a click's handler to end (saving a package rebuilds the whole rights tree on the server: slow).</summary>
        public static void Wait(IAsyncResult r) { Assert.True(r.AsyncWaitHandle.WaitOne(300000), "handler still running; open: " + Get(() => string.Join(",", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + (f.GetType().Name == "MessageBoxForm" ? Of<string>(f, "msgbox_text") : ""))))); s_form.EndInvoke(r); }

        /// <summary>The screen under Xvfb.</summary>
        public static void Shot(string name)
        {
            Do(() => Application.DoEvents());
            try { System.Diagnostics.Process.Start("import", "-window root /tmp/18a-" + name + ".png").WaitForExit(20000); } catch { }
        }

        /// <summary>A private field of a form/view.</summary>
        public static T Of<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o); }
    }
}
