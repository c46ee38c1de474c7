using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Hosting;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Web.Tests
{
    /// <summary>
    /// The site in an application domain of its own where a sign-in page (served from memory, only in this domain) leaves
    /// what login.aspx leaves after a successful sign-in: Session["SystemPlat"], Session["Company"] and the Onlines entry.
    /// The licence check itself is not passed.
    /// </summary>
    public class SignedInSite : MarshalByRefObject
    {
        private static SignedInSite _site;
        private WebHost _local;

        public static SignedInSite Get()
        {
            lock (typeof(SignedInSite))
            {
                if (_site == null)
                {
                    WebHost.Start(); // copies this assembly into site/bin
                    _site = (SignedInSite)ApplicationHost.CreateApplicationHost(typeof(SignedInSite), "/", WebHost.SiteDir);
                    _site.Init();
                }
                return _site;
            }
        }

        public override object InitializeLifetimeService() { return null; }

        public void Init()
        {
            HostingEnvironment.RegisterVirtualPathProvider(new SignInFile());
            _local = new WebHost();
            _local.Configure();
        }

        /// <summary>A new client of the site, signed in as a new person of the department (the company when null).</summary>
        public WebHost SignIn(out string login, Guid? dept = null)
        {
            login = NewPerson(dept);
            WebHost client = new WebHost();
            typeof(WebHost).GetField("_domain", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(client, _local);
            client.Get("/signin.aspx?login=" + login);
            return client;
        }

        public string NewPerson(Guid? dept)
        {
            string login = "w" + Guid.NewGuid().ToString("N").Substring(0, 8);
            SystemFactory.Instance.CreatPerson().Add(new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Code = login,
                Password = SecurityUtil.MD5Encrypt("pw"), State = (short)PersonState.Normal, MenuShowType = (short)MenuType.UserDefine, Manages = "",
                CreateDate = DateTime.Now, Deptid = dept ?? Organization.OrganizationFullMap.DataItem.Id });
            return login;
        }

        /// <summary>A department or group under the company, added through the organisation map as the organisation service (010) adds it.</summary>
        public Guid NewUnit(string name, bool group)
        {
            OrganizationInfo unit = group ? (OrganizationInfo)new GroupInfo() : new DepartementInfo();
            unit.Id = Guid.NewGuid(); unit.Name = name; unit.Parentid = Organization.OrganizationFullMap.DataItem.Id;
            unit.DataState = unit.DataState | DataState.New;
            IComponent<OrganizationInfo> company = Organization.getNode(unit.Parentid.Value);
            company.Add(new CmdComposite<OrganizationInfo>(unit, SystemFactory.Instance.CreatOrganization(unit).Command));
            company.Update();
            return unit.Id;
        }

        /// <summary>Gives the person the right of the code, as the rights page gives it.</summary>
        public void Grant(string login, string code)
        {
            new Right().AssignRight(SystemFactory.Instance.CreatPerson().Login(login, SecurityUtil.MD5Encrypt("pw")), new RightInfo { Code = code }, true);
        }

        /// <summary>A post of the department (added as the post service adds it) given to the person (as the person service gives it); answers the person's id.</summary>
        public Guid GivePost(string login, Guid dept, string name)
        {
            PostInfo post = new PostInfo { Id = Guid.NewGuid(), Name = name, Orgid = dept, OrgType = "Departement", DataState = DataState.New };
            Post.PostMap.Add(new CmdComposite<PostInfo>(post, SystemFactory.Instance.CreatPost().Command));
            Post.PostMap.Update();
            IPerson person = SystemFactory.Instance.CreatPerson(SystemFactory.Instance.CreatPerson().Login(login, SecurityUtil.MD5Encrypt("pw")).Userid);
            person.PostCollection.Add(post);
            person.PostCollection.Update();
            return person.CurrentInstanceInfo.Userid;
        }

        private class SignInFile : VirtualPathProvider
        {
            private static bool Mine(string path) { return VirtualPathUtility.ToAbsolute(path).Equals("/signin.aspx", StringComparison.OrdinalIgnoreCase); }
            public override bool FileExists(string path) { return Mine(path) || Previous.FileExists(path); }
            public override VirtualFile GetFile(string path) { return Mine(path) ? new Markup(path) : Previous.GetFile(path); }
            public override System.Web.Caching.CacheDependency GetCacheDependency(string path, System.Collections.IEnumerable deps, DateTime start)
            {
                return Mine(path) ? null : Previous.GetCacheDependency(path, deps, start);
            }
            private class Markup : VirtualFile
            {
                public Markup(string path) : base(path) { }
                public override Stream Open() { return new MemoryStream(Encoding.UTF8.GetBytes("<%@ Page Language=\"C#\" Inherits=\"Web.Tests.SignInPage, Web.Tests\" %>")); }
            }
        }
    }

    public class SignInPage : System.Web.UI.Page
    {
        protected override void OnLoad(EventArgs e)
        {
            string login = Request.QueryString["login"];
            PersonInfo p = SystemFactory.Instance.CreatPerson().Login(login, SecurityUtil.MD5Encrypt("pw"));
            SystemPlat sys = (SystemPlat)SystemFactory.Instance.CreatSystem(p.Userid);
            typeof(SystemPlat).GetField("_LoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys,
                new LoginInfo { ClientType = ClientType.Browser, LogId = login, LogAt = DateTime.Now, IpAddress = Request.UserHostAddress, Session = Session });
            Onlines.AddOnline(Session.SessionID, sys);
            Session["SystemPlat"] = sys;
            Session["Company"] = sys.OrganizationMap.GetRoot().DataItem.Name;
        }
    }

    /// <summary>Organisation, people, rights and menu pages, as a signed-in user uses them.</summary>
    public class OrgPagesTests
    {
        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 6); }

        /// <summary>Posts the form back to the page with the previous answer's view state.</summary>
        static Response Back(WebHost c, string path, Response page, params string[] fields)
        {
            var all = new System.Collections.Generic.List<string> { "__VIEWSTATE", page.Hidden("__VIEWSTATE") };
            if (Array.IndexOf(fields, "__EVENTTARGET") < 0) all.AddRange(new[] { "__EVENTTARGET", "", "__EVENTARGUMENT", "" });
            all.AddRange(fields);
            return c.Post(path, all.ToArray());
        }

        /// <summary>"__EVENTTARGET", target, "__EVENTARGUMENT", argument of the link (tree node) showing the text.</summary>
        static string[] Click(Response page, string text)
        {
            Match m = Regex.Match(HttpUtility.HtmlDecode(page.Body), @"__doPostBack\('([^']*)','([^']*)'\)""[^>]*>" + Regex.Escape(text) + "<");
            Assert.True(m.Success, text + " not found");
            return new[] { "__EVENTTARGET", m.Groups[1].Value, "__EVENTARGUMENT", m.Groups[2].Value };
        }

        /// <summary>添加人员 (PersonForGrop.aspx) of the group: the person clicked in the list and 确定.</summary>
        static void PutInGroup(WebHost c, Guid group, string person)
        {
            string add = "/PersonForGrop.aspx?type=add&dept=" + group;
            Response g = c.Get(add);
            Back(c, add, Back(c, add, g, Click(g, person)), "DropDownList1", "0", "btnSubmit", "确定");
        }

        [Fact]
        public void PagesRenderForASignedInUser()
        {
            string login;
            WebHost c = SignedInSite.Get().SignIn(out login);
            foreach (string page in new[] { "Org.aspx", "Grop.aspx", "Person.aspx", "PersonForGrop.aspx?type=add", "RightSetting.aspx", "SetMenuTree.aspx",
                "SysManage/SetMenuTree.aspx", "ChangePassword.aspx", "FindPassword.aspx", "SeniorSearch.aspx", "RuntimeSetting.aspx", "ImportOut.aspx",
                "ViewDataDig.aspx", "Default2.aspx", "Default3.aspx", "OnLineUserMgr.aspx" })
            {
                Response r = c.Get("/" + page);
                Assert.True(r.Status == 200 && r.Body.Contains("</form>") && !r.Body.Contains("重新登陆"), page + ": " + r.Status + r.Body);
            }
        }

        [Fact]
        public void NewDepartmentIsInTheOrganisationTreeWithItsPeople()
        {
            SignedInSite site = SignedInSite.Get();
            string name = Unique("部门"), login, member;
            Guid dept = site.NewUnit(name, false);
            member = site.NewPerson(dept);
            WebHost c = site.SignIn(out login);
            Response org = c.Get("/Org.aspx");
            Response r = Back(c, "/Org.aspx", org, Click(org, name));
            Assert.Contains(">" + member + "</td>", r.Body);
        }

        [Fact]
        public void PersonIsAddedAndPutInAGroup()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), gname = Unique("群组"), name = Unique("张"), login;
            Guid dept = site.NewUnit(dname, false), group = site.NewUnit(gname, true);
            WebHost c = site.SignIn(out login);
            Response p = c.Get("/Person.aspx?dept=" + dept);
            Response r = Back(c, "/Person.aspx?dept=" + dept, p, "txtName", name, "txtLogId", name, "txtPwd", "pw", "DropDownList1", "0", "btnSubmitperson", "确定");
            Assert.Contains("新增人员成功", r.Body);

            PutInGroup(c, group, name);
            Response grop = c.Get("/Grop.aspx");
            Assert.Contains(">" + name + "</td>", Back(c, "/Grop.aspx", grop, Click(grop, gname)).Body);
        }

        [Fact]
        public void ClickedPersonStaysSelectedAfterThePostback()
        {
            SignedInSite site = SignedInSite.Get();
            string da = Unique("部门"), db = Unique("部门"), ga = Unique("群组"), gb = Unique("群组"), login;
            Guid[] units = { site.NewUnit(da, false), site.NewUnit(db, false), site.NewUnit(ga, true), site.NewUnit(gb, true) };
            string[] members = { site.NewPerson(units[0]), site.NewPerson(units[1]) };
            WebHost c = site.SignIn(out login);
            for (int i = 0; i < 2; i++)   // 群组 A 有 A 部门的人，群组 B 有 B 部门的人
                PutInGroup(c, units[2 + i], members[i]);
            foreach (string page in new[] { "/Org.aspx", "/Grop.aspx" })
            {
                Response r = c.Get(page);
                r = Back(c, page, r, Click(r, page == "/Org.aspx" ? da : ga));
                Match row = Regex.Match(HttpUtility.HtmlDecode(r.Body), @"'Select\$0'\);MouseClick\('([^']+)','([^']*)'\)");
                Assert.True(row.Success, r.Body);
                r = Back(c, page, r, "__EVENTTARGET", "GridView1", "__EVENTARGUMENT", "Select$0");   // 行的 onclick 先回发选中
                Assert.Contains("var uid = '" + row.Groups[1].Value + "', manages = '" + row.Groups[2].Value + "'", r.Body);
                r = Back(c, page, r, "__EVENTTARGET", "RadTreeView1", "__EVENTARGUMENT", "c:0");   // 公司：列出所有人，他仍选中
                Assert.Contains("var uid = '" + row.Groups[1].Value + "'", r.Body);
                r = Back(c, page, r, Click(r, page == "/Org.aspx" ? db : gb));   // 另一部门（群组）没有他：不选中别人
                Assert.Contains("var uid = ''", r.Body);
            }
        }

        [Fact]
        public void NextPersonIsSelectedAfterTheClickedOneIsDeleted()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), gname = Unique("群组"), login;
            Guid dept = site.NewUnit(dname, false), group = site.NewUnit(gname, true);
            WebHost c = site.SignIn(out login);
            site.Grant(login, group + "OrganziationModify");   // 可修改群组，才能移出其人员
            site.Grant(login, dept + "OrganziationAdd");   // 可在部门添加人员，才能删除其人员
            foreach (string member in new[] { site.NewPerson(dept), site.NewPerson(dept) })   // 部门和群组里都是这两人
                PutInGroup(c, group, member);
            foreach (string page in new[] { "/Grop.aspx", "/Org.aspx" })
            {
                Response r = c.Get(page);
                r = Back(c, page, r, Click(r, page == "/Org.aspx" ? dname : gname));
                Match next = Regex.Match(HttpUtility.HtmlDecode(r.Body), @"'Select\$1'\);MouseClick\('([^']+)'");
                Assert.True(next.Success, r.Body);
                r = Back(c, page, r, "__EVENTTARGET", "GridView1", "__EVENTARGUMENT", "Select$0");
                r = Back(c, page, r, "__EVENTTARGET", "LinkButton2", "__EVENTARGUMENT", "");   // 删除人员（移出群组）后选中下一个人员
                Assert.Contains("uid='" + next.Groups[1].Value + "';alert('删除成功！')", r.Body);
            }
        }

        [Fact]
        public void PersonIsNotRemovedByAUserWhoMayNotEditTheUnit()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), gname = Unique("群组"), login;
            Guid dept = site.NewUnit(dname, false), group = site.NewUnit(gname, true);
            string member = site.NewPerson(dept);
            WebHost c = site.SignIn(out login);
            PutInGroup(c, group, member);
            foreach (string page in new[] { "/Grop.aspx", "/Org.aspx" })
            {
                Response r = c.Get(page);
                r = Back(c, page, Back(c, page, r, Click(r, page == "/Org.aspx" ? dname : gname)), "__EVENTTARGET", "GridView1", "__EVENTARGUMENT", "Select$0");
                r = Back(c, page, r, "__EVENTTARGET", "LinkButton2", "__EVENTARGUMENT", "");
                Assert.Contains(page == "/Org.aspx" ? "alert('您没有删除此人员的权限！')" : "alert('您没有修改此群组的权限！')", r.Body);
                Assert.Contains(">" + member + "</td>", Back(c, page, r, "__EVENTTARGET", "LinkButton1", "__EVENTARGUMENT", "").Body);
            }
        }

        [Fact]
        public void ContinuedAddingStartsWithoutPosts()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), post = Unique("会计"), name = Unique("张"), login;
            Guid dept = site.NewUnit(dname, false);
            site.GivePost(site.NewPerson(dept), dept, post);
            WebHost c = site.SignIn(out login);
            string page = "/Person.aspx?dept=" + dept;
            Response p = c.Get(page);
            string box = Regex.Match(p.Body, @"name=""RadTreeView2\$c"" value=""([^""]*)"" /> <a[^>]*>" + post + "<").Groups[1].Value;
            p = Back(c, page, p, "txtPwd", "pw", "RadTreeView2$s", "1", "RadTreeView2$c", box, "Button1", "添加 >>");   // 先填密码，再添加岗位
            Assert.Contains(">" + dname + "_" + post + "<", p.Body);
            p = Back(c, page, p, "txtName", name, "txtLogId", name, "txtPwd", p.Hidden("txtPwd"), "DropDownList1", "0", "btnSubmitperson", "确定");
            Assert.Contains("新增人员成功", p.Body);
            using (var db = WebHost.Db())
            {
                var cmd = new System.Data.SqlClient.SqlCommand("SELECT [Password] FROM [PersonInfo] WHERE [UserLogin] = @login", db);
                cmd.Parameters.AddWithValue("@login", name);
                Assert.Equal(SecurityUtil.MD5Encrypt("pw"), cmd.ExecuteScalar());
            }
            Assert.DoesNotContain(">" + dname + "_" + post + "<", Back(c, page, p, "btnAdd", "继续新增").Body);
        }

        [Fact]
        public void PersonPutInAGroupKeepsTheDepartmentPost()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), post = Unique("会计"), login;
            Guid dept = site.NewUnit(dname, false), group = site.NewUnit(Unique("群组"), true);
            string member = site.NewPerson(dept);
            Guid id = site.GivePost(member, dept, post);
            WebHost c = site.SignIn(out login);
            PutInGroup(c, group, member);
            Response posts = c.Get("/Person.aspx?type=post&id=" + id);
            Assert.Contains(">" + dname + "_" + post + "<", posts.Body);
            Assert.Contains("id=\"trclose\"", posts.Body);   // the page's startup script shows or hides it in every view
        }

        [Fact]
        public void OwnProfileIsSavedWithItsPosts()
        {
            SignedInSite site = SignedInSite.Get();
            string dname = Unique("部门"), post = Unique("会计"), login;
            Guid dept = site.NewUnit(dname, false);
            WebHost c = site.SignIn(out login, dept);
            Guid id = site.GivePost(login, dept, post);
            string page = "/Person.aspx?updatemyself=1";
            Response r = Back(c, page, c.Get(page), "txtName", login, "txtLogId", login, "btnSubmitperson", "保存");
            Assert.Contains("alert('修改成功！')", r.Body);
            Assert.Contains(">" + dname + "_" + post + "<", c.Get("/Person.aspx?type=post&id=" + id).Body);
        }

        [Fact]
        public void RightIsAddedToTheRightsTreeButNotWithoutAName()
        {
            string login, name = Unique("权限");
            WebHost c = SignedInSite.Get().SignIn(out login);
            Response r = c.Get("/RightSetting.aspx");
            r = Back(c, "/RightSetting.aspx", r, Click(r, "人员设置"));
            r = Back(c, "/RightSetting.aspx", r, "FormView1$btnAdd", "新增下级");
            Response empty = Back(c, "/RightSetting.aspx", r, "FormView1$txtCode", name, "FormView1$txtName", "", "FormView1$btnInsert", "保存");
            Assert.DoesNotContain(">" + name + "<", empty.Body);
            r = Back(c, "/RightSetting.aspx", r, "FormView1$txtCode", name, "FormView1$txtName", name, "FormView1$btnInsert", "保存");
            Assert.Contains(">" + name + "<", r.Body);
        }

        [Fact]
        public void RoleMenuGroupIsSavedButNotRenamedToNothing()
        {
            string login;
            WebHost c = SignedInSite.Get().SignIn(out login);
            Response r = c.Get("/SysManage/SetMenuTree.aspx");
            r = Back(c, "/SysManage/SetMenuTree.aspx", r, "__EVENTTARGET", "lbtnAdd", "__EVENTARGUMENT", "");
            Response renamed = Back(c, "/SysManage/SetMenuTree.aspx", r, "__EVENTTARGET", "RadTreeView1", "__EVENTARGUMENT", "e:0:");
            Assert.Contains("alert('请输入节点名称！')", renamed.Body);
            r = Back(c, "/SysManage/SetMenuTree.aspx", renamed, "__EVENTTARGET", "lbtnSave", "__EVENTARGUMENT", "");
            Assert.Contains("alert('保存成功！')", r.Body);
            Assert.Contains(">new Item<", c.Get("/SysManage/SetMenuTree.aspx").Body);
        }

        [Fact]
        public void SavedMenuGroupIsDeleted()
        {
            string login, page = "/SysManage/SetMenuTree.aspx";
            WebHost c = SignedInSite.Get().SignIn(out login);
            Response r = c.Get(page);
            Back(c, page, Back(c, page, r, "__EVENTTARGET", "lbtnAdd", "__EVENTARGUMENT", ""), "__EVENTTARGET", "lbtnSave", "__EVENTARGUMENT", "");
            r = c.Get(page);
            r = Back(c, page, Back(c, page, r, Click(r, "new Item")), "__EVENTTARGET", "lbtnDelete", "__EVENTARGUMENT", "");
            Back(c, page, r, "__EVENTTARGET", "lbtnSave", "__EVENTARGUMENT", "");
            Assert.DoesNotContain(">new Item<", c.Get(page).Body);
        }

        [Fact]
        public void UnsavedMenuGroupIsDeleted()
        {
            string login, page = "/SysManage/SetMenuTree.aspx";
            WebHost c = SignedInSite.Get().SignIn(out login);
            Response r = Back(c, page, c.Get(page), "__EVENTTARGET", "lbtnAdd", "__EVENTARGUMENT", "");
            r = Back(c, page, Back(c, page, r, Click(r, "new Item")), "__EVENTTARGET", "lbtnDelete", "__EVENTARGUMENT", "");
            Back(c, page, r, "__EVENTTARGET", "lbtnSave", "__EVENTARGUMENT", "");
            Assert.DoesNotContain(">new Item<", c.Get(page).Body);
        }

        [Fact]
        public void MainPageShowsThePersonsMenuAndOpensItsPagesInTheMainFrame()
        {
            string a, b, c, page = "/SysManage/SetMenuTree.aspx", ga = Unique("日常单据"), gb = Unique("报表");
            WebHost ca = SignedInSite.Get().SignIn(out a), cb = SignedInSite.Get().SignIn(out b), cc = SignedInSite.Get().SignIn(out c);
            foreach (var x in new[] { Tuple.Create(ca, ga), Tuple.Create(cb, gb) })   // 各自的菜单
            {
                Response r = Back(x.Item1, page, x.Item1.Get(page), "__EVENTTARGET", "lbtnAdd", "__EVENTARGUMENT", "");
                r = Back(x.Item1, page, r, "__EVENTTARGET", "RadTreeView1", "__EVENTARGUMENT", "e:0:" + x.Item2);
                Back(x.Item1, page, r, "__EVENTTARGET", "lbtnSave", "__EVENTARGUMENT", "");
            }
            string da = ca.Get("/Default.aspx").Body, db = cb.Get("/Default.aspx").Body;
            Assert.True(da.Contains(">" + ga + "<") && !da.Contains(">" + gb + "<") && db.Contains(">" + gb + "<") && !db.Contains(">" + ga + "<"), da + db);
            Assert.Contains("<iframe name=\"main\" src=\"Proceeding.aspx\"", da);
            Back(cc, "/SetMenuTree.aspx", cc.Get("/SetMenuTree.aspx"), "DropDownList1", "3", "BtnSave", "保存");   // 左侧树：系统菜单列出各业务包的表单
            string[] ids = Regex.Match(WebHost.Start().Ajax("Web.Tests.SiteSetup,Web.Tests", "SignIn", "{\"flow\":false}").Body, "\"value\":\"([^\"]*)\"").Groups[1].Value.Split('|');
            string dc = cc.Get("/Default.aspx").Body;
            Assert.Contains("href=\"/Bill.aspx?id=" + ids[0] + "\" target=\"main\"", dc);
            Assert.Contains("href=\"/Report.aspx?id=" + ids[3] + "\" target=\"main\"", dc);
            Assert.Contains("重新登陆", WebHost.Start().Get("/Default.aspx").Body);
        }

        [Fact]
        public void PasswordIsChangedOnlyWhenTheNewOneIsConfirmed()
        {
            string login;
            WebHost c = SignedInSite.Get().SignIn(out login);
            Response r = c.Get("/ChangePassword.aspx");
            Response wrong = Back(c, "/ChangePassword.aspx", r, "txtSrcPwd", "pw", "txtPwd", "new", "txtPwd2", "neu", "btnOk", "确定");
            Assert.DoesNotContain("修改成功", wrong.Body);
            Assert.Contains("alert('修改成功！')", Back(c, "/ChangePassword.aspx", r, "txtSrcPwd", "pw", "txtPwd", "new", "txtPwd2", "new", "btnOk", "确定").Body);
        }

        [Fact]
        public void OnlineUserIsListedAndSignedOut()
        {
            SignedInSite site = SignedInSite.Get();
            string user, admin;
            WebHost u = site.SignIn(out user), a = site.SignIn(out admin);
            Response r = a.Get("/OnLineUserMgr.aspx");
            r = Back(a, "/OnLineUserMgr.aspx", r, "btnRefresh", "刷新");
            Match row = Regex.Match(r.Body, @"name=""(GVCurrentUser\$ctl\d+\$cboxSelect)""(?:(?!</tr>).)*>" + user + "</td>", RegexOptions.Singleline);
            Assert.True(row.Success, r.Body);
            Back(a, "/OnLineUserMgr.aspx", r, row.Groups[1].Value, "on", "btnLogOut", "强制下线");
            Assert.Contains("重新登陆", u.Get("/Org.aspx").Body);
            Assert.DoesNotContain("重新登陆", a.Get("/Org.aspx").Body);
        }
    }
}
