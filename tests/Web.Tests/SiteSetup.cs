using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Workflow.Activities;
using AxCELL50Lib_ECELL;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Common;
using PELRILOR.ExpressionValidate;
using PELRILOR.Factory;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Imp;
using PELRILOR.SysManager.Model;
using PELRILOR.Workflows;
using PELRILOR.Workflows.Activities;

namespace Web.Tests
{
    /// <summary>
    /// Runs in the site's domain (AjaxPro calls it with the visitor's session): a new person with every right on a new
    /// bill form (fields 名称, 数量; 名称 unique where there is no flow; lookups: 名称 a fixed list, 数量 the 数量 of the bills;
    /// optionally a flow StarWorkflow → 审批 → (数量 > 1000) 复核 → EndWorkflow), a report on it (查询 by 名称), and the state a successful
    /// sign-in leaves in the session (Session["SystemPlat"], Session["Company"]), set up without the licence.
    /// </summary>
    public class SiteSetup
    {
        static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        static readonly Dictionary<bool, string[]> made = new Dictionary<bool, string[]>();

        /// <summary>Signs the visitor in as the person of a form with or without a flow (both made once in this domain),
        /// or (own) as a new person of that form who may see only the bills they filed; answers "formId|field1|field2|reportId|user name".</summary>
        [AjaxPro.AjaxMethod]
        public string SignIn(bool flow, bool own)
        {
            string[] m;
            lock (made) if (!made.TryGetValue(flow, out m)) made[flow] = m = Make(flow);
            if (own) m = Own(m[1].Split('|'));
            ISystemFactory factory = SystemFactory.Instance;
            SystemPlat sys = (SystemPlat)factory.CreatSystem(new Guid(m[0]));
            typeof(SystemPlat).GetField("_LoginInfo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(sys,
                new LoginInfo { ClientType = ClientType.Browser, LogId = sys.CurrentUser.CurrentInstanceInfo.UserLogin, LogAt = DateTime.Now, IpAddress = "127.0.0.1" });
            HttpContext.Current.Session["SystemPlat"] = sys;
            HttpContext.Current.Session["Company"] = factory.CreatOrganization(OrganizationType.Company).CompanyInfo.Name;
            return m[1];
        }

        static PersonInfo Person()
        {
            ISystemFactory factory = SystemFactory.Instance;
            string login = Unique("u");
            OrganizationInfo company = factory.CreatOrganization(OrganizationType.Company).CompanyInfo;
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Code = login, Password = SecurityUtil.MD5Encrypt("pw"),
                State = (short)PersonState.Normal, MenuShowType = (short)MenuType.UserDefine, Manages = "", CreateDate = DateTime.Now, Deptid = company.Id };
            factory.CreatPerson().Add(p);
            return p;
        }

        /// <summary>A person with the form's rights, restricted to viewing their own bills as the designer's rights save it.</summary>
        static string[] Own(string[] ids)
        {
            PersonInfo p = Person();
            new Right().AssignRight(p, new RightInfo { Code = ids[0] + "FormSetting" }, true);
            Right.RefreshMap();
            new DataRestrict().Save(new Guid(ids[0]), new[] { new DataRestrictInfo { Id = Guid.NewGuid(), FormId = new Guid(ids[0]), Ownerid = p.Userid,
                OwnerType = DataRestrictType.Personal.ToString(), Code = ids[0] + "FormView", RestrictType = RestrictType.Self.ToString(), Flags = true } });
            ids[4] = p.RealName;
            return new[] { p.Userid.ToString(), string.Join("|", ids) };
        }

        static string[] Make(bool flow)
        {
            PersonInfo p = Person();

            BusinessPackageInfo bp = new BusinessPackageInfo { Id = Guid.NewGuid(), BusinessName = Unique("业务包"), CreateDate = DateTime.Now };
            new BusinessPackage().Save(bp, new List<BusinessArgInfo>());
            FormListInfo form = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp.Id, FormName = Unique("B"), FormType = 11, WebUse = 1, UpdTime = DateTime.Now, CreateTime = DateTime.Now };
            TableMapInfo table = new TableMapInfo(Guid.NewGuid(), form.Id, form.FormName, "B" + form.FormName, 0, 0, 11, "", 1, bp.Id, Guid.Empty, 0);
            var fields = new List<FieldMapInfo>();
            var items = new List<FormItemInfo>();
            foreach (string name in new[] { "名称", "数量" })
            {
                fields.Add(new FieldMapInfo { Id = Guid.NewGuid(), Tableid = table.Id, Name = name, TrueName = "", IsPk = (short)(!flow && name == "名称" ? 1 : 0) });
                items.Add(new FormItemInfo(Guid.NewGuid(), form.Id, table.Id, fields[items.Count].Id, 0, items.Count + 1, 1, 0, "文本"));
            }
            string wf = "Wf_" + Guid.NewGuid().ToString("N"); // 数量's cell variable, as the designer's path dialog defines it
            byte[] sheet = Sheet(c => { for (int i = 0; i < fields.Count; i++) c.SetCellNote(i + 1, 1, 0, fields[i].Id.ToString()); c.DefineCellVar(wf, 2, 1, 0); c.SetSecondFormula(1, 1, 0, "颜色()"); c.SetSecondFormula(2, 1, 0, "用过的数量()"); });
            new Bill().SaveBill(form, new List<TableMapInfo> { table }, new List<FieldMapInfo>(fields), new FormCellInfo(Guid.NewGuid(), form.Id, null, "", "", sheet, bp.Id, 0), items, new List<CellTypeInfo>());
            ReferInfo refer = new ReferInfo { Id = Guid.NewGuid(), Name = Unique("颜色"), SourceType = 0, IdType = 1, Oid = bp.Id, Formid = form.Id };   // 名称's lookup: a fixed list
            new Refer().Save(refer, new List<ReferValueSetInfo> { new ReferValueSetInfo { ReferValue = "红", ParentReferValue = "", OrderNo = 1 }, new ReferValueSetInfo { ReferValue = "绿", ParentReferValue = "", OrderNo = 2 } });
            UserFunctionsInfo used = new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "用过的数量", FillType = 1, Source = 0, SourceId = table.Id, IsQuery = 2 };   // 数量's lookup: a business lookup, 数量 of the form's bills
            new Bill().SaveFun(form.Id, new List<UserFunctionsInfo> { new UserFunctionsInfo { Id = Guid.NewGuid(), FormId = form.Id, Name = "颜色", FillType = 1, Source = 1, SourceId = refer.Id, IsQuery = 2 }, used },
                new List<FunParameterInfo> { new FunParameterInfo(Guid.NewGuid(), used.Id, "数量", 1, 1, fields[1].Id.ToString(), "", 1, "") }, new List<FunFilterInfo>());

            FormListInfo report = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp.Id, FormName = Unique("R"), FormType = 21, WebUse = 1, UpdTime = DateTime.Now };
            new Bill().SaveComplexReport(report, new FormCellInfo(Guid.NewGuid(), report.Id, null, "", "", Sheet(c => c.DefineAreaVar("明细表区域", 1, 2, 1, 3, 0)), bp.Id, 0),
                new List<ReportrcInfo> { new ReportrcInfo { Id = Guid.NewGuid(), Formid = report.Id, Fieldid = fields[0].Id, Bpid = bp.Id, SortType = 0, OrderNo = 1, Total = "" } },
                new List<ReportFilterInfo>(), new List<ReportFilterrtInfo> { new ReportFilterrtInfo(Guid.NewGuid(), report.Id, fields[0].Id, bp.Id, 1, "", Guid.Empty) }, new List<ReportValueInfo>(), new ReportSetInfo { Id = Guid.NewGuid(), Formid = report.Id, Bpid = bp.Id }, new List<ReportCellInfo>());

            Right right = new Right();
            right.AssignRight(p, new RightInfo { Code = form.Id + "FormSetting" }, true);
            right.AssignRight(p, new RightInfo { Code = report.Id + "ReportSetting" }, true);
            Right.RefreshMap();
            if (flow) Design(form.Id, wf);
            return new[] { p.Userid.ToString(), form.Id + "|" + fields[0].Id + "|" + fields[1].Id + "|" + report.Id + "|" + p.RealName };
        }

        /// <summary>A list base data (items 编码, 名称, as the designer lays them out) that the signed-in person may edit;
        /// answers "formId|编码 field|名称 field".</summary>
        [AjaxPro.AjaxMethod]
        public string BaseData()
        {
            BusinessPackageInfo bp = new BusinessPackageInfo { Id = Guid.NewGuid(), BusinessName = Unique("业务包"), CreateDate = DateTime.Now };
            new BusinessPackage().Save(bp, new List<BusinessArgInfo>());
            FormListInfo form = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp.Id, FormName = Unique("档案"), FormType = 1, WebUse = 1, UpdTime = DateTime.Now };
            Guid code = Guid.NewGuid(), name = Guid.NewGuid();
            byte[] design = Sheet(c => { c.SetRows(3, 0); c.S(1, 1, 0, "编码"); c.SetCellNote(1, 1, 0, code.ToString()); c.S(1, 2, 0, "名称"); c.SetCellNote(1, 2, 0, name.ToString()); });
            new Bill().SaveBaseData(form, new FormCellInfo(Guid.NewGuid(), form.Id, null, "", "", design, bp.Id, 0), new List<CellTypeInfo>());
            new Right().AssignRight(((ISystem)HttpContext.Current.Session["SystemPlat"]).CurrentUser.CurrentInstanceInfo, new RightInfo { Code = form.Id + "ArchivesSetting" }, true);
            Right.RefreshMap();
            return form.Id + "|" + code + "|" + name;
        }

        static byte[] Sheet(Action<AxCell> fill)
        {
            AxCell cell = new AxCell();
            cell.CreateControl();
            cell.SetCols(8, 0);
            cell.SetRows(8, 0);
            fill(cell);
            object buffer = null;
            cell.SaveToBuffer(ref buffer);
            return (byte[])buffer;
        }

        /// <summary>The flow as the designer saves it: StarWorkflow (申请, 提交 → 审批), 审批 (its way of handling chosen when it is
        /// assigned; 大额 when the workflow variable wf is over 1000 → 复核, else 同意 → EndWorkflow) and 复核 (同意 → EndWorkflow).</summary>
        static void Design(Guid formId, string wf)
        {
            UserStateMachineWorkflowActivity root = new UserStateMachineWorkflowActivity(Unique("流程"));
            root.InitializeStarEndSate();
            State(root, (UserStateActivity)root.Activities["StarWorkflow"], true);
            foreach (string name in new[] { "审批", "复核" })
            {
                UserStateActivity step = new UserStateActivity(name);
                root.Activities.Add(step);
                State(root, step, false);
            }
            root.FormID = formId;
            WorkflowHelper.Designer.SaveDesigner(formId, SerializerUtil.WorkflowSerialize(root), "<bill/>");
            WorkflowHelper.Designer.SaveConfigure(formId, "StarWorkflow", Config("申请", formId, Configure.ActivityType.None, Route("提交", "审批")));
            WorkflowHelper.Designer.SaveConfigure(formId, "审批", Config("审批", formId, Configure.ActivityType.None, Route("大额", "复核", wf), Route("同意", "EndWorkflow")));
            WorkflowHelper.Designer.SaveConfigure(formId, "复核", Config("复核", formId, Configure.ActivityType.LeadUp, Route("同意", "EndWorkflow")));
        }

        static Conditions Route(string name, string to, string over1000 = null)
        {
            Conditions r = new Conditions(name, to);
            if (over1000 != null) r.AddCondition(over1000, new Condition<string>(">", over1000) { Validator = "1000" });
            return r;
        }

        static Configure Config(string name, Guid formId, Configure.ActivityType type, params Conditions[] routes)
        {
            Configure c = new Configure(name, formId.ToString()) { AcitvityType = type, Messager = MessageType.WorkBox };
            foreach (Conditions r in routes) c.ConditionPath.Add(r.ConditionID, r);
            return c;
        }

        static void State(UserStateMachineWorkflowActivity root, UserStateActivity s, bool start)
        {
            StateInitializationActivity sia = new StateInitializationActivity { Name = s.Name + "_StateInit" };
            InitializationsActivity init = new InitializationsActivity { Name = s.Name + "_InitializationsActivity" };
            sia.Activities.Add(init);
            init.ActivityGuidPropertyBinding(s);
            init.ConfigPropertyBinding(s);
            init.ApplyerPropertyBinding(root);
            s.Activities.Add(sia);
            EventDrivenActivity first = new EventDrivenActivity(s.Name + "_EventDrivenActivity"), second = new EventDrivenActivity(s.Name + "_EventDrivenActivity2");
            if (start) first.Activities.Add(Event(root, s, "_ApplyWorkActivity", "Applying"));
            EventDrivenActivity assign = start ? second : first;
            assign.Activities.Add(Event(root, s, "_AssigneActivity", "Assigning"));
            SendMessagerActivity send = new SendMessagerActivity { Name = s.Name + "_SendMessagerActivity" };
            send.ActivityGuidPropertyBinding(s);
            send.ConfigPropertyBinding(s);
            assign.Activities.Add(send);
            if (!start) second.Activities.Add(Event(root, s, "_WorkActivity", "DoWorking"));
            s.Activities.Add(first);
            s.Activities.Add(second);
            StateFinalizationActivity sfa = new StateFinalizationActivity { Name = s.Name + "_StateFinal" };
            FinalizationsActivity final = new FinalizationsActivity { Name = s.Name + "_FinalizationsActivity" };
            sfa.Activities.Add(final);
            final.ActivityGuidPropertyBinding(s);
            s.Activities.Add(sfa);
            s.FormIDPropertyBinding(root);
        }

        static UserExternalEventActivity Event(UserStateMachineWorkflowActivity root, UserStateActivity s, string suffix, string eventName)
        {
            UserExternalEventActivity e = new UserExternalEventActivity { Name = s.Name + suffix, InterfaceType = typeof(IExternalServer), EventName = eventName };
            e.FormIDPropertyBinding(root);
            e.ApplyerPropertyBinding(root);
            e.ActivityGuidPropertyBinding(s);
            e.ConfigPropertyBinding(s);
            return e;
        }
    }
}
