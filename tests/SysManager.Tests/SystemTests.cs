/*
 * Checks system-management features end to end through the Sys helper: a signed-in SystemPlat's
 * menus, dictionaries and operation logs, the MessageFactory boxes, Onlines session counts and the
 * trial tool's input checks. Each test creates its own people, departments and names, so tests
 * share no rows. Online counts are compared as differences from a baseline taken at the start of
 * the test, since other sessions may already be counted.
 */
using System;
using System.Linq;
using InitalizeTryout;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Server.Messager;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Xunit;

namespace SysManager.Tests
{
    /// <summary>User-defined menus, dictionaries, operation logs, messages and the online list of the signed-in system.</summary>
    public class SystemTests
    {
        /// <summary>
        /// A new top-level menu row marked DataState.New.
        /// </summary>
        static MenuInfo NewMenu(string name) { return new MenuInfo { Id = Guid.NewGuid(), Name = name, Parentid = Guid.Empty, KeyName = "", Remark = "", DataState = DataState.New }; }

        [Fact]
        public void UserDefinedMenusFollowThePersonThenTheOrganization()
        {
            DepartementInfo dept = OrganizationTests.NewDepartment();
            PersonInfo p = Sys.NewPerson(dept.Id), q = Sys.NewPerson(dept.Id);
            // A personal (Self) menu for p, built on the new root; the added item is written by
            // Update.
            Menu own = Menu.Create(p, UserDefineType.Self);
            MenuInfo root = NewMenu("我的菜单");
            IComponent<MenuInfo> tree = own.BuildTree(root);
            tree.Add(new MenuInfo { Id = Guid.NewGuid(), Name = "表单", KeyName = "k1", Remark = "", Type = 0, Serial = 1 }, true);
            tree.Update();
            // Activating the root makes it p's menu at sign-in: the default menu map then shows
            // the one added item and is flagged as user-defined.
            own.SetActiveMenu(root);
            SystemPlat sys = Sys.SignedIn(p);
            Assert.Equal(new[] { "表单" }, sys.DefaultMenuMap.Child.Select(c => c.DataItem.Name));
            Assert.True(sys.IsUserDefineMenuMap);

            // The adapter loads p's personal menu by user id and root. CopyMenu copies it to the
            // department as an assigned menu under a new root id.
            MenuAdapter adapter = Menu.getMuenAdpter(p.Userid, DataRestrictType.Personal, UserDefineType.Self, root.Id);
            MenuInfo copy = Menu.CopyMenu(adapter, dept.Id, DataRestrictType.Organization, UserDefineType.Assign, true);
            Sys.Factory.CreatMenu(UserDefineType.Assign, (OrganizationInfo)dept).SetActiveMenu(copy);
            // q has no personal menu, so signing in gives q the department's assigned copy.
            IComponent<MenuInfo> assigned = Sys.SignedIn(q).DefaultMenuMap;
            Assert.Equal(copy.Id, assigned.DataItem.Id);
            Assert.NotEqual(root.Id, copy.Id);
            Assert.Equal(new[] { "表单" }, assigned.Child.Select(c => c.DataItem.Name));
        }

        [Fact]
        public void DictionariesAndOperationLogsAreKept()
        {
            PersonInfo p = Sys.NewPerson();
            SystemPlat sys = Sys.SignedIn(p);
            string name = Sys.Unique("字典");
            // Adds and then updates the same key; a fresh dictionary from the factory reads "w",
            // so the writes are stored and not kept only in sys's instance.
            sys.Dictionary(name).Add("k", "v");
            sys.Dictionary(name).Update("k", "w");
            Assert.Equal("w", Sys.Factory.CreatDictionaries(name).Dictionary["k"]);
            sys.Dictionary(name).Remove("k");
            Assert.Empty(Sys.Factory.CreatDictionaries(name).Dictionary);

            // A one-minute margin on each side of now keeps the log just written inside the
            // queried window.
            DateTime from = DateTime.Now.AddMinutes(-1);
            sys.OperateLog.Info("系统管理", "修改人员成功");
            Assert.Equal(new[] { "修改人员成功" }, sys.LogView.OperateLogs(p.UserLogin, from, DateTime.Now.AddMinutes(1)).Select(l => l.Message));
            // The first Info argument comes back as the log's Thread.
            Assert.Equal("系统管理", sys.LogView.GetLastLog(p.UserLogin).Thread);
        }

        [Fact]
        public void MessagesGoFromTheOutboxToTheInboxAndAreChecked()
        {
            string from = Sys.Unique("a"), to = Sys.Unique("b");
            IEnvelopeBulider builder = MessageFactory.Singleton.CreateEnvelopeBulider(from);
            builder.Title = Sys.Unique("通知");
            builder.TextMessage = "你有一条待办事项";
            builder.AddReceiver(to);
            builder.AddAccessory("说明.txt");
            Envelope envelope = builder.GetEnvelope().Single();
            MessageBox outbox = MessageFactory.Singleton.CreateMessageBox(from, MessageType.WorkBox);
            outbox.Send(envelope);
            Guid id = envelope.Message.MessagerId;
            // Sending records the message as sent in the outbox under its MessagerId.
            Assert.True(outbox.HasSended(id));
            MessageBox inbox = MessageFactory.Singleton.CreateMessageBox(to, MessageType.WorkBox);
            Assert.Equal(new[] { id }, inbox.UnCheckings.Select(r => r.MessagerId));
            // Until it is checked, the message is listed only in UnCheckings, not in Receives.
            Assert.Empty(MessageFactory.Singleton.CreateMessageBox(to, MessageType.WorkBox).Receives);
            // Checking returns the body and moves the message from UnCheckings to Receives.
            Assert.Equal("你有一条待办事项", inbox.Checking(id).Information);
            Assert.Empty(inbox.UnCheckings);
            Assert.Equal(from, inbox.Receives.Single().MsgFrom);
            IMessageData data = MessageFactory.Singleton.CreateMessagedata();
            // getInstance loads the message by id, including its attachment's file name.
            data.getInstance(id);
            Assert.Equal(new[] { "说明.txt" }, data.Accessories.Select(a => a.FileName));
            // A box of type None lists none of it, so boxes filter by message type.
            Assert.Empty(MessageFactory.Singleton.CreateMessageBox(to, MessageType.None).Receives);
        }

        [Fact]
        public void AReminderReachesTheInboxOnce()
        {
            string from = Sys.Unique("a"), to = Sys.Unique("b");
            IEnvelopeBulider builder = MessageFactory.Singleton.CreateEnvelopeBulider(from);
            builder.Title = Sys.Unique("提醒");
            builder.AddReceiver(to);
            MessageFactory.Singleton.CreateMessageBox(from, MessageType.ReminderBox).Send(builder.GetEnvelope().Single());
            // Sent from the reminder outbox, it shows exactly once as unchecked in the receiver's
            // reminder box.
            Assert.Single(MessageFactory.Singleton.CreateMessageBox(to, MessageType.ReminderBox).UnCheckings);
        }

        [Fact]
        public void OnlinesCountSessionsByClientType()
        {
            SystemPlat a = Sys.SignedIn(Sys.NewPerson()), b = Sys.SignedIn(Sys.NewPerson()), w = Sys.SignedIn(Sys.NewPerson(), ClientType.WindowForm);
            // Baselines taken before the test adds sessions.
            int browsers = Onlines.BrowserCount, designers = Onlines.WindowFormCount;
            string s = Sys.Unique("session");
            Onlines.AddOnline(s + 1, a);
            // Adding the same session key twice counts once, so browsers rise by 2, not 3.
            Onlines.AddOnline(s + 1, a);
            Onlines.AddOnline(s + 2, b);
            Onlines.AddOnline(s + 3, w);
            Assert.Equal(browsers + 2, Onlines.BrowserCount);
            Assert.Equal(designers + 1, Onlines.WindowFormCount);
            // Logout by log id and client type signs w out and clears its current user.
            Onlines.Logout(w.LoginInfo.LogId, ClientType.WindowForm);
            Assert.False(w.HasLogin);
            Assert.Null(w.CurrentUser);
            ISystem byId = Sys.Factory.CreatSystem(Sys.NewPerson().Userid);    // 按用户建的系统没有登录记录，也能注销
            byId.Logout();
            Assert.False(byId.HasLogin);
            // Removing sessions 3 and 1 brings the designer count back to its baseline and leaves
            // one browser session, which is then removed as well.
            Onlines.Remove(s + 3);
            Onlines.Remove(s + 1);
            Assert.Equal(designers, Onlines.WindowFormCount);
            Assert.Equal(browsers + 1, Onlines.BrowserCount);
            Onlines.Remove(s + 2);
        }

        [Fact]
        public void TrialToolRefusesInputItCannotRead()
        {
            FileHelper helper = new FileHelper();
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Sys.Unique("try"));
            // Blank input is refused with a prompt message, and unreadable text throws too;
            // neither call leaves the file behind.
            Assert.Equal("请输入试用信息！", Assert.Throws<ErrorException>(() => helper.Initilize(file, " ", "")).Message);
            Assert.Throws<ErrorException>(() => helper.Initilize(file, "不是试用信息", ""));
            Assert.False(System.IO.File.Exists(file));
        }
    }
}
