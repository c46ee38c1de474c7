using System;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using System.Collections.Generic;

using log4net;
using PELRILOR.Server.Configure;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;
using PELRILOR.Model;
using System.Linq;

using PELRILOR.Workflows;
using static PELRILOR.Workflows.WorkflowHelper;
using System.Workflow.ComponentModel;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Factory;
using System.Workflow.Runtime.Configuration;

public partial class ViewBill : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            IFormList formlist = new FormList();

            if (formlist.getInstance(new Guid(Request.QueryString["formID"])) == null)
            {
                Page.RegisterStartupScript("", "<script>alert(\"此单据已经不存在！\");location.href = 'Proceeding.aspx';</script>");
                return;
            }

            if (Request.QueryString["isview"] == null || Request.QueryString["isview"] != "1")
            {
                //是否已经被处理过了

                if (UserWorkflowApp.HasUserDoneWork(new Guid(Request.QueryString["wfID"]), new Guid(Request.QueryString["acID"]), this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString()))
                {
                    Page.RegisterStartupScript("", "<script>alert(\"此活动已经被处理过，不能重复处理！\");location.href = 'Proceeding.aspx';</script>");
                    return;
                }
            }

            InitPage(Request.QueryString["formID"], Request.QueryString["wfID"], Request.QueryString["bID"]);
        }
    }

    /// <summary>
    /// 初始化页面
    /// </summary>
    /// <param name="Id"></param>
    private void InitPage(string Id, string wfid, string bid)
    {
        if (Id == null || Id == string.Empty)
            return;

        string fun = FindSelFun();
        string str = string.Empty;
        str += "<script language=javascript>";
        str += "window.onload= function(){\n";
        str += "cell = document.getElementById(\"Cell1\");";
        str += "LoginCell(cell);";
        str += "formID='" + Id + "';\n";
        str += "CreateBill('&wfid=" + wfid + "&Bid=" + bid + "');\n"; 
        str += "}\n";
        str += "funstr='" + fun + "';";
        if (Request.QueryString["isview"] != null && Request.QueryString["isview"] == "1")
        {
            str += "setMenu('处理',false);";
        }
        str += "</script>";

        if (!this.Page.IsClientScriptBlockRegistered("onload"))
            this.Page.RegisterStartupScript("onload", str);
    }

    private string FindSelFun()
    {
        IUserFunctions UserInfo = BillFactory.Instance.CreateUserFunctions();
        List<UserFunctionsInfo> Userfunct = ((IBaseUserFunctions)UserInfo).GetUserFunList(new Guid(Request.QueryString["formID"])).ToList();

        List<FunParameterInfo> paramList = null;
        string str = "<document>";
        foreach (UserFunctionsInfo funInfo in Userfunct)
        {
            if (funInfo.TopNum > 1 || funInfo.TopNum == 0)
            {
                str += "<fun name=\"" + funInfo.Name + "\" >";
                paramList = ((IBaseUserFunctions)UserInfo).GetFunParamList(funInfo.Id).ToList();
                foreach (FunParameterInfo param in paramList)
                {
                    if (param.FunId == funInfo.Id && param.ParamType == 0)
                        str += "<para name=\"" + param.ParamValue + "\" cellname=\"" + param.Name + "\"/>";
                }
                str += "</fun>";
            }
        }
        str += "</document>";
        return str;
    }

    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        string xmlstr = "";
        if (Session["bill"] != null)
        {
            xmlstr = Session["bill"] as string;
        }

        if (Request.QueryString["wfID"] == null || Request.QueryString["wfID"] == string.Empty || Request.QueryString["wfID"] == Guid.Empty.ToString())
        {
            Guid id = new FormList().SetBillXML(new Guid(Request.QueryString["formID"]), xmlstr, Request.QueryString["bID"], this.SystemPlat);
            string bid = id.ToString();
            UserStateActivityService.CancelAssigne(new Guid(Request.QueryString["assignid"]));

            RadAjaxManager1.ResponseScripts.Add("alert('提交成功！');location.href='Proceeding.aspx';");
        }
        else
        {
            if (HiddenField1.Value == null || HiddenField1.Value == string.Empty)
                return;
            Guid id = new Guid(Request.QueryString["formID"]);

            Guid wfid = new Guid(Request.QueryString["wfID"]);
            string bid = string.Empty;
            if (Request.QueryString["bID"].IndexOf('{') >= 0)
            {
                bid = Request.QueryString["bID"].Substring(Request.QueryString["bID"].IndexOf('{') + 1, Request.QueryString["bID"].IndexOf('}') - 1);
            }
            else
            {
                bid = Request.QueryString["bID"];
            }
            List<String> actorIDList = new List<string>();
            actorIDList.Add(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
            Configure cfg = UserWorkflowApp.GetCurrentStateConfigure(wfid);

            IList<UserActivityAssignments> list = UserWorkflowApp.getConfigeAssiges(new Guid(Request.QueryString["wfId"]), cfg, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), "", null);
            if (list == null || list.Count <= 0)
            {
                if (actorIDList.Count <= 0)
                {
                    RadAjaxManager1.ResponseScripts.Add("alert('当前步骤没有可分配的处理人，请重新修改组织结构或工作流！');");
                    return;
                }
            }

            WorkItems workItem = null;
            string DoWorkType = string.Empty;
            if (Request.QueryString["DoWorkType"] == null || Request.QueryString["DoWorkType"] == "")
            {
                UserActivityAssignments assaignemnt = UserWorkflowApp.GetUserAssignWork(new Guid(Request.QueryString["wfID"]), new Guid(Request.QueryString["acid"]), this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
                DoWorkType = assaignemnt.DoworkType;
            }
            else
            {
                DoWorkType = Request.QueryString["DoWorkType"];
            }
            if (DoWorkType == Configure.ConfigureType.Dispense.ToString())
            {
                workItem = new WorkItems()
                {
                    Approved = false,
                    Conclusion = xmlstr,
                    Description = "",
                    Reason = "",
                    RequestAt = DateTime.Now,
                    Worktype = id.ToString(),
                    WorkName = bid
                };
                Session["workitem"] = workItem;

                //审核
                UserWorkflowApp.AuditApplyedWork(new Guid(Request.QueryString["wfID"]), null, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), this.SystemPlat.Certificate.getSigneString(), workItem);

                Guid wfId = new Guid(Request.QueryString["wfID"]);
                Configure CurrentCfg = UserWorkflowApp.GetCurrentStateConfigure(wfId);

                if (CurrentCfg.ActivityScheme.AssignType == AssigneScheme.AssigneType.Runtime || CurrentCfg.AcitvityType == Configure.ActivityType.End)
                {
                    RadAjaxManager1.ResponseScripts.Add(string.Format("showSeniorSearch('WorkFlowOption.aspx?isNew=1{0}&wfId={1}',{2},{3},'{4}');saveafter();", "&formId=" + id.ToString(), wfId, 408, 350, "工作流设置"));
                }
                else
                {
                    UserWorkflowApp.AssigneWork(wfId, cfg, "", this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), this.SystemPlat.Certificate.getSigneString(), null, workItem);
                    UserActivityAssignments asiment = UserWorkflowApp.getUserAssingemnetsInWorkflows(wfId, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
                    if (asiment != null)
                    {
                        RadAjaxManager1.ResponseScripts.Add(string.Format("if(confirm('保存成功！是否继续处理流程？')){{refreshCell('donext|&wfID={0}&acID={1}&assignid={2}');}}else{{saveafter();}}", wfId, asiment.ActivityGuid, asiment.AssigneID));
                    }
                    else
                    {
                        RadAjaxManager1.ResponseScripts.Add("if(confirm('保存成功！是否继续添加新的表单？')){CreateBill('');}else{CreateBill('&Bid=" + Request.QueryString["bID"] + "');}");
                    }

                }
                
            }
            else
            {
                workItem = new WorkItems()
                {
                    Approved = false,
                    Conclusion = xmlstr,
                    Description = "",
                    Reason = "",
                    RequestAt = DateTime.Now,
                    Worktype = id.ToString(),
                    WorkName = bid
                };
                Session["workitem"] = workItem;
                //审核
                UserWorkflowApp.AuditWork(wfid, new Guid(Request.QueryString["assignid"]), cfg, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), this.SystemPlat.Certificate.getSigneString(), HiddenField1.Value, actorIDList, workItem);
            }
            {
                
                string readonlystr = "setMenu('处理',false);setMenu('新增行',false);setMenu('删除行',false);cell= document.getElementById('cell1');cell.WorkbookReadonly = true;cell.MoveToCell(1,1);";
                if (cfg == null)
                {
                    RadAjaxManager1.ResponseScripts.Add("alert('提交成功！');location.href='Proceeding.aspx';");
                    return;
                }
                Configure cfg2 = UserWorkflowApp.GetCurrentStateConfigure(wfid);
                if (cfg2 == null)
                {
                    RadAjaxManager1.ResponseScripts.Add("alert('提交成功！');location.href='Proceeding.aspx';");
                    return;
                }
                if (cfg2.Equals(cfg))
                {
                    RadAjaxManager1.ResponseScripts.Add("alert('提交成功！');location.href='Proceeding.aspx';");
                    return;
                }
                else
                {
                    Guid wfId = new Guid(Request.QueryString["wfID"]);
                    if (cfg2.ActivityScheme.AssignType == AssigneScheme.AssigneType.Runtime || cfg2.AcitvityType == Configure.ActivityType.End)
                    {
                        RadAjaxManager1.ResponseScripts.Add(readonlystr+string.Format("showSeniorSearch('WorkFlowOption.aspx?wfId={0}',{1},{2},'工作流向导');", wfid.ToString(), 408, 350));
                    }
                    else
                    {
                        UserWorkflowApp.AssigneWork(wfId, cfg2, "", this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), this.SystemPlat.Certificate.getSigneString(), null, workItem);
                        UserActivityAssignments asiment = UserWorkflowApp.getUserAssingemnetsInWorkflows(wfId, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
                        if (asiment != null)
                        {
                            //跳转下一步
                            RadAjaxManager1.ResponseScripts.Add(string.Format("DoNext({0})", "'" + "ViewBill.aspx?formID=" + Request.QueryString["formID"] + "&bID=" + Request.QueryString["bID"] + "&wfID=" + Request.QueryString["wfID"] + "&acID=" + asiment.ActivityGuid + "&assignid=" + asiment.AssigneID + "'"));

                        }
                        else
                        {
                            RadAjaxManager1.ResponseScripts.Add("alert('提交成功！');location.href='Proceeding.aspx';");
                        }
                    }
                }
            }
        }
    }
}
