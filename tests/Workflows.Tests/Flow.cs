using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Workflow.Activities;
using System.Xml;
using System.Xml.Linq;
using NHibernate.Cfg;
using NHibernate.Cfg.ConfigurationSchema;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Common;
using PELRILOR.ExpressionValidate;
using PELRILOR.Factory;
using PELRILOR.Model;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Workflows;
using PELRILOR.Workflows.Activities;
using PELRILOR.Workflows.DataModel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Workflows.Tests
{
    /// <summary>
    /// The started database (scripts/db-start.sh), the program's settings (app.config, handed to ConfigurationManager
    /// because the runner has no application domain of its own) and an expense bill whose approval flow is designed
    /// as the designer (009 WfDesignerDlg.WFData) builds it: StarWorkflow → 部门审批 → (amount > 1000) 总监审批 → 出纳 → EndWorkflow.
    /// </summary>
    static class Flow
    {
        static Flow()
        {
            log4net.Config.XmlConfigurator.Configure(new FileInfo(global::Tests.TestConfig.Load(typeof(Flow))));
        }

        public static IWorkflow App { get { return WorkflowHelper.UserWorkflowApp; } }

        public static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        public static string NewPerson()
        {
            ISystemFactory factory = SystemFactory.Instance;
            string login = Unique("u");
            PersonInfo p = new PersonInfo { Userid = Guid.NewGuid(), UserLogin = login, RealName = login, Code = login, Password = SecurityUtil.MD5Encrypt("pw"),
                State = (short)PersonState.Normal, MenuShowType = (short)MenuType.UserDefine, Manages = "", CreateDate = DateTime.Now,
                Deptid = factory.CreatOrganization(OrganizationType.Company).CompanyInfo.Id };
            factory.CreatPerson().Add(p);
            return p.Userid.ToString();
        }

        /// <summary>A bill form with one main-table field, Amount.</summary>
        public static Guid NewBill(out FieldMapInfo amount)
        {
            BusinessPackageInfo bp = new BusinessPackageInfo { Id = Guid.NewGuid(), BusinessName = Unique("业务包"), CreateDate = DateTime.Now };
            new PELRILOR.BusinessPackage.Imp.BusinessPackage().Save(bp, new List<BusinessArgInfo>());
            FormListInfo form = new FormListInfo { Id = Guid.NewGuid(), Bpid = bp.Id, FormName = Unique("B"), FormType = 11, WebUse = 1, UpdTime = DateTime.Now, CreateTime = DateTime.Now };
            TableMapInfo table = new TableMapInfo(Guid.NewGuid(), form.Id, form.FormName, "B" + form.FormName, 0, 0, 11, "", 1, bp.Id, Guid.Empty, 0);
            amount = new FieldMapInfo { Id = Guid.NewGuid(), Tableid = table.Id, Name = "Amount", TrueName = "" };
            FormItemInfo item = new FormItemInfo(Guid.NewGuid(), form.Id, table.Id, amount.Id, 0, 1, 1, 0, "数字");
            FormCellInfo cell = new FormCellInfo(Guid.NewGuid(), form.Id, null, "", "", new byte[0], bp.Id, 0);
            new Bill().SaveBill(form, new List<TableMapInfo> { table }, new List<FieldMapInfo> { amount }, cell, new List<FormItemInfo> { item }, new List<CellTypeInfo>());
            return form.Id;
        }

        /// <summary>The bill as its page posts it: the field's value, and the workflow variable the routes read.</summary>
        public static WorkItems Item(Guid formId, FieldMapInfo amount, string billId, int value, string opinion = "同意")
        {
            return new WorkItems { WorkName = billId, Worktype = formId.ToString(), RequestAt = DateTime.Now, Approved = false, Description = "", Reason = "",
                Conclusion = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><document><singlenode id='" + amount.Id + "' value='" + value + "' type='1' />"
                    + "<workflow var='amount' value='" + value + "' /><workflow var='opinion' value='" + opinion + "' /></document>" };
        }

        /// <summary>Saves the design of the form's flow: markup of the state machine and each state's settings. With remind,
        /// each step reminds its handler at assignment, which the reminder runtime does on a thread of its own.</summary>
        public static void Design(Guid formId, Configure.ActivityType directorType, bool remind = false)
        {
            UserStateMachineWorkflowActivity root = new UserStateMachineWorkflowActivity(Unique("报销"));
            root.InitializeStarEndSate();
            UserStateActivity start = (UserStateActivity)root.Activities["StarWorkflow"];
            State(root, start, true);
            foreach (string name in new[] { "部门审批", "总监审批", "出纳" })
            {
                UserStateActivity s = new UserStateActivity(name);
                root.Activities.Add(s);
                State(root, s, false);
            }
            root.FormID = formId;
            WorkflowHelper.Designer.SaveDesigner(formId, SerializerUtil.WorkflowSerialize(root), "<bill/>");

            Conditions big = Route("大额", "总监审批", "amount", ">", "1000"), back = Route("退回", "StarWorkflow", "opinion", "=", "退回");
            WorkflowHelper.Designer.SaveConfigure(formId, "StarWorkflow", Config("申请", formId, remind, Configure.ActivityType.None, Route("提交", "部门审批")));
            WorkflowHelper.Designer.SaveConfigure(formId, "部门审批", Config("部门审批", formId, remind, Configure.ActivityType.LeadUp, back, big, Route("同意", "EndWorkflow")));
            WorkflowHelper.Designer.SaveConfigure(formId, "总监审批", Config("总监审批", formId, remind, directorType, Route("否决", "EndWorkflow", "opinion", "=", "否决"), Route("同意", "出纳")));
            WorkflowHelper.Designer.SaveConfigure(formId, "出纳", Config("出纳", formId, remind, Configure.ActivityType.LeadUp, Route("付款", "EndWorkflow")));
        }

        /// <summary>A route to the state named to, taken when the bill's workflow variable key compares to value.</summary>
        static Conditions Route(string name, string to, string key = null, string express = null, string value = null)
        {
            Conditions route = new Conditions(name, to);
            if (key != null) route.AddCondition(key, new Condition<string>(express, key) { Validator = value });
            return route;
        }

        static Configure Config(string name, Guid formId, bool remind, Configure.ActivityType type, params Conditions[] routes)
        {
            Configure c = new Configure(name, formId.ToString()) { AcitvityType = type, Messager = MessageType.WorkBox };
            c.TimeLimit.Type = TimeLimit.LimitType.RelativeLength;
            c.TimeLimit.RelativeTime = 3;
            c.TimeLimit.RelativeUnit = TimeUnit.Day;
            c.TimeLimit.HasRemind = remind;
            c.TimeLimit.Remind = new Remind { Forward = 3, ForwardUnit = TimeUnit.Day }; // 到期前3天(即分派时)提醒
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
            EventDrivenActivity first = new EventDrivenActivity(s.Name + "_EventDrivenActivity");
            EventDrivenActivity second = new EventDrivenActivity(s.Name + "_EventDrivenActivity2");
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
