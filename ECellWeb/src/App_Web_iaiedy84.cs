using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Profile;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.IO;
using System.ComponentModel;
using Telerik.WebControls;
using Telerik.WebControls.GridRelatedClasses;
using log4net;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Factory;
using PELRILOR.Server;
using PELRILOR.SysManager.DataContext;
using PELRILOR.Common;
using PELRILOR.SysManager.Utility;
using PELRILOR.BusinessPackage;
using PELRILOR.Model;
using PELRILOR.Workflows;
using PELRILOR.Workflows.DataModel;

public class Org : CellPage
{

	private static ILog log = LogManager.GetLogger("Org");
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanel1;
    protected global::System.Web.UI.WebControls.Button btnNew;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField2;
    protected global::Telerik.WebControls.RadTreeView RadTreeView1;
    protected global::System.Web.UI.WebControls.GridView GridView1;
    protected global::System.Web.UI.WebControls.Panel panel;
    protected global::Telerik.WebControls.RadWindow UserListDialog;
    protected global::Telerik.WebControls.RadWindowManager Singleton;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

	protected new System.Web.Profile.DefaultProfile Profile {
		get {
			return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}

	protected ASP.global_asax ApplicationInstance {
		get {
			return ((ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!Page.IsPostBack)
        {
            this.BindTree();
            if (this.RadTreeView1.SelectedNodes.Count <= 0)
            {
                btnNew.Enabled = false;
            }
            BindToCell(this.RadTreeView1.SelectedNode);
        }
    }
    
	private void BindTree()
    {
        OrganizeHelper help = new OrganizeHelper();
        help.BindOrgToTree(SystemPlat, RadTreeView1, 0);
        foreach (RadTreeNode node in this.RadTreeView1.GetAllNodes())
        {
            if (SystemPlat.Certificate.hasOrgRight(new Guid(node.Value), Rights.OrganziationAdd))
                node.Attributes["canadd"] = "1";
            else
                node.Attributes["canadd"] = "0";
            if (node.Enabled == true && RadTreeView1.SelectedNodes.Count <= 0)
            {
                node.Selected = true;
            }
            node.Text = node.Text.Replace("<", "< ");
            node.Text = node.Text.Replace(">", " >");
        }
    }

    public IList<PersonInfo> list;
    protected void RadTreeView1_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        if (e.NodeClicked.Attributes["canadd"] == "1")
        {
            btnNew.Enabled = true;
        }
        else
        {
            btnNew.Enabled = false;
        }
        BindToCell(e.NodeClicked);
    }
    private void BindToCell(RadTreeNode node)
    {
        if (node == null)
        {
            list = new List<PELRILOR.SysManager.Model.PersonInfo>();
            PELRILOR.SysManager.Model.PersonInfo personinfo = new PELRILOR.SysManager.Model.PersonInfo();
            personinfo.Userid = Guid.Empty;
            personinfo.Manages = "0";
            personinfo.Deptid = Guid.Empty;
            list.Add(personinfo);
        }
        else
        {

            list = new OrganizeHelper().GetListPersonWithDeptId(SystemPlat, node.Value, node.Parent == null ? 0 : 1, 0);

            foreach (PersonInfo per in list)
            {
                per.Manages = RadTreeView1.FindNodeByValue(per.Deptid.ToString()).Attributes["canadd"];
            }
            GridView1.DataSource = null;
            if (list.Count == 0)
            {
                PersonInfo personinfo = new PELRILOR.SysManager.Model.PersonInfo();
                personinfo.Userid = Guid.Empty;
                personinfo.Deptid = Guid.Empty;
                personinfo.Manages = "0";
                list.Add(personinfo);
            }
        }

        DataKey selected = GridView1.SelectedIndex < 0 ? null : GridView1.SelectedDataKey; // 选中的是人员，不是行号：重新绑定后仍选中他，列表里没有他则不选
        GridView1.DataSource = list;
        GridView1.DataKeyNames = new string[] { "Userid", "Manages" };
        GridView1.DataBind();
        GridView1.SelectedIndex = -1;
        for (int i = 0; selected != null && i < list.Count; i++) if (list[i].Userid.Equals(selected[0])) GridView1.SelectedIndex = i;
        if (node == null || node.Parent == null)
            btnNew.Enabled = false;
    }



    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        BindToCell(this.RadTreeView1.SelectedNode);
    }

    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        OrganizeHelper help = new OrganizeHelper();
        if(GridView1.SelectedIndex < 0)
        {
            string strSc = "alert('请选择要删除的人员！');";
            RadAjaxManager1.ResponseScripts.Add(strSc);
            return ;
        }
        Guid rowguid = new Guid(this.GridView1.DataKeys[this.GridView1.SelectedIndex].Values[0].ToString());

        PELRILOR.SysManager.IPerson person = PELRILOR.Factory.SystemFactory.Instance.CreatPerson(rowguid);
        string personname = person.CurrentInstanceInfo.RealName;
        // Only a user who may add people to the person's department (its "canadd" right) deletes them.
        if (!SystemPlat.Certificate.hasOrgRight(person.CurrentInstanceInfo.Deptid.GetValueOrDefault(), Rights.OrganziationAdd))
        {
            RadAjaxManager1.ResponseScripts.Add("alert('您没有删除此人员的权限！');");
            return;
        }
        help.DeleteById(this.GridView1.DataKeys[this.GridView1.SelectedIndex].Values[0].ToString(), SystemPlat);
        SystemPlat.OperateLog.Info("运行端-组织结构-删除人员", "删除人员" + personname + "成功");
        int row = this.GridView1.SelectedIndex;
        BindToCell(this.RadTreeView1.SelectedNode);
        if (this.GridView1.SelectedIndex < 0) this.GridView1.SelectedIndex = row; // 删除的人员已不在列表里：选中原行号上的人员（下一个人员）
        string uid = string.Empty;
        if (this.GridView1.SelectedIndex < 0)
        {
            uid = "";
        }
        else if (this.GridView1.DataKeys.Count <= this.GridView1.SelectedIndex)
        {
            if (this.GridView1.Rows.Count > 0)
            {
                this.GridView1.SelectedIndex = 0;
                uid = this.GridView1.DataKeys[this.GridView1.SelectedIndex].Values[0].ToString();
            }
            else
            {
                uid = "";
            }
        }
        else
        {
            uid = this.GridView1.DataKeys[this.GridView1.SelectedIndex].Values[0].ToString();
        }
        string script = "uid='" + uid + "';alert('删除成功！');";
        RadAjaxManager1.ResponseScripts.Add(script);
    }



    protected void GridView1_RowDataBound(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType == DataControlRowType.DataRow)
        {
            PostBackOptions opt = new PostBackOptions(this);
            opt.AutoPostBack = false;
            opt.RequiresJavaScriptProtocol = true;
            opt.PerformValidation = false;
            String strReference = Page.ClientScript.GetPostBackClientHyperlink(sender as GridView, "Select$" + e.Row.RowIndex.ToString());

            strReference += ";MouseClick('" + GridView1.DataKeys[e.Row.RowIndex].Values[0].ToString() + "','" + GridView1.DataKeys[e.Row.RowIndex].Values[1].ToString() + "');";
            e.Row.Attributes.Add("onclick", strReference);
        }
    }
}
public class Bill : CellPage
{

    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.WebControls.RadMenu RadMenu1;
    protected global::System.Web.UI.WebControls.HiddenField Bid;
    protected global::System.Web.UI.WebControls.HiddenField BillStr;
    protected global::System.Web.UI.WebControls.HiddenField IsNew;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
    protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl imgMaxminTop;
    protected global::Telerik.WebControls.RadPane RadPane1;
    protected global::Telerik.WebControls.RadSplitBar Radsplitbar6;
    protected global::Telerik.WebControls.RadMenu RadMenu2;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl imgMaxminBottom;
    protected global::Telerik.WebControls.RadPane RadPane3;
    protected global::Telerik.WebControls.RadSplitter RadSplitter1;
    protected global::Telerik.WebControls.RadWindow UserListDialog;
    protected global::Telerik.WebControls.RadWindowManager Singleton;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::Telerik.WebControls.AjaxLoadingPanel AjaxLoadingPanel1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;

	protected new System.Web.Profile.DefaultProfile Profile {
		get {
			return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}

	protected ASP.global_asax ApplicationInstance {
		get {
			return ((ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Session["PageLayout"] = null;
            PELRILOR.Model.FormListInfo formInfo = new PELRILOR.BusinessPackage.Imp.FormList().getInstance(new Guid(Request.QueryString["id"]));
            if (formInfo == null)
            {
                SystemPlat.OperateLog.Info("运行端-表单-打开", "打开表单失败！失败原因:表单已被删除！");
                Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('表单已被删除！');location.href = 'Proceeding.aspx';</script>");
                return;
            }
            this.formname = formInfo.FormName + ".xls";
            ControlRights();
            string id = Request.QueryString["id"];
            InitPage(id, null);

            if (!hasWf)
            {
                RadMenu2.FindItemByText("查看进度").Enabled = false;
            }
        }
    }

    public bool hasWf = false;
    public IList<bool> list;
    private void InitPage(string Id, string Bid)
    {
        hasWf = WorkflowHelper.Designer.hasWorkflow(new Guid(Request.QueryString["id"]));
        IList<bool> list = this.ViewState["rights"] as List<bool>;
        if (Id == null || Id == String.Empty) return;

        string funstr = FindSelFun();

		string strScript = string.Empty;//init load js 
				strScript += "<script language=javascript>";
		
				if(Bid!= null && Bid != string.Empty)
           		     strScript +="window.onload= function(){\ncell = document.getElementById(\"Cell1\");LoginCell(cell);formID='"+Request.QueryString["id"] +"'; CreateBill('&Bid="+Bid+"');\n";
				else
           		    strScript +="window.onload= function(){\ncell = document.getElementById(\"Cell1\");LoginCell(cell);formID='"+Request.QueryString["id"]+"'; CreateBill('');\n";
				
				if(list != null && !list[1])
				    strScript += "cell.WorkbookReadonly=True;";
				if (list != null)
				{
						if (list[1] || list[3])
							strScript += "document.getElementById('AddNewLine').style.display='none';document.getElementById('DeleteLine').style.display='none';";
				}

				
				strScript += "}\n";
				strScript += "funstr='"+funstr+"';";
								strScript += "</script>";
				if (!Page.IsClientScriptBlockRegistered("onload"))
					Page.RegisterStartupScript("onload",strScript);
				
    }

    private string FindSelFun()
    {
        PELRILOR.BusinessPackage.IUserFunctions userFunc = PELRILOR.Factory.BillFactory.Instance.CreateUserFunctions() as PELRILOR.BusinessPackage.IUserFunctions;
        List<UserFunctionsInfo> funcgroupList = ((PELRILOR.BusinessPackage.IBaseUserFunctions)userFunc).GetUserFunList(new Guid(Request.QueryString["id"])).ToList<UserFunctionsInfo>();
        List<FunParameterInfo> funparamList = null;

        string opxml = "<document>";
        foreach (UserFunctionsInfo GroupObj in funcgroupList)
        {
            if (GroupObj.TopNum > 1 || GroupObj.TopNum == 0)
            {
                opxml += "<fun name=\"" + GroupObj.Name + "\" >";
                funparamList = ((PELRILOR.BusinessPackage.IBaseUserFunctions)userFunc).GetFunParamList(GroupObj.Id).ToList<FunParameterInfo>();
                foreach (FunParameterInfo param in funparamList)
                {
                    if (param.FunId == GroupObj.Id && param.ParamType == 0)
                    {
                        opxml += "<para name=\"" + param.ParamValue + "\" cellname=\"" + param.Name + "\"/>";
                    }
                }
                opxml += "</fun>";
            }
        }
        opxml += "</document>";
        return opxml;
    }

    protected void ibtnCancel_Click(object sender, ImageClickEventArgs e)
    {
    }

    private void ControlRights()
    {
        string id = Request.QueryString["id"];
		list = SystemPlat.Certificate.containAnyRight(BillRight.Create(new Guid(Request.QueryString["id"]), Guid.Empty, SystemPlat), Rights.AllRight, Rights.FormAdd, Rights.FormView, Rights.FormEdit, Rights.FormDelete, Rights.FormPrint, Rights.FormExport, Rights.FormUnusable, Rights.FormReusable, Rights.FormPrint);
        bool hasRead = SystemPlat.Certificate.hasFinallyRight(BillRight.Create(new Guid(Request.QueryString["id"]), Guid.Empty, SystemPlat), RightModel.Base, Rights.FormView);

        if (!list[1] && !list[2] && !list[3])
        {
            PELRILOR.Model.FormListInfo formInfo = new PELRILOR.BusinessPackage.Imp.FormList().getInstance(new Guid(Request.QueryString["id"]));
            SystemPlat.OperateLog.Info("运行端-表单-打开", "打开表单" + formInfo.FormName + "失败！失败原因：没有权限。");
            Page.RegisterStartupScript("load", "<script>alert('对不起，您没有操作此单据的权限，程序将返回到上一个页面！');history.back();</script>");
            return;
        }
		if(list[0]) return;
		//工具栏权限
		RadMenu1.FindItemByText("新增").Enabled=list[1];
		RadMenu1.FindItemByText("保存").Enabled=list[1];//保存
		RadMenu1.FindItemByText("打印").Enabled=list[5];
		RadMenu1.FindItemByText("预览").Enabled=list[5];
		RadMenu1.FindItemByText("导入").Enabled=list[1];
		RadMenu1.FindItemByText("导出").Enabled=list[6];

        //单据功能权限
        RadMenu2.FindItemByText("新增").Enabled = list[1];
        RadMenu2.FindItemByText("删除").Enabled = list[4];
        RadMenu2.FindItemByText("作废").Enabled = list[7];
        RadMenu2.FindItemByText("取消作废").Enabled = list[8];
        RadMenu2.FindItemByText("查看单据").Enabled = hasRead;
        imgMaxminTop.Visible = hasRead;
        imgMaxminBottom.Visible = hasRead;
        Radsplitbar6.Visible = hasRead;

        Session["rights"] = list;
    }

	protected void LinkButton1_Click(object sender, EventArgs e)
	{
        PELRILOR.BusinessPackage.IFormList form = new PELRILOR.BusinessPackage.Imp.FormList();
        IList<bool> rights = Session["rights"] as List<bool>;
		string returnbill = Session["bill"] as string;
		Session["bill"] = null;
        if (string.IsNullOrEmpty(returnbill))
        {
            returnbill = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
            returnbill += "<document>";
            returnbill += "</document>";
        }
		Guid formguid = new Guid(Request.QueryString["id"]);
		if (returnbill != null && returnbill.Length != 0)
		{
            hasWf = WorkflowHelper.Designer.hasWorkflow(new Guid(Request.QueryString["id"]));
            if (!hasWf)
			{
				Guid bidguid = form.SetBillXML(formguid, returnbill, Bid.Value, SystemPlat);
				bidguid.ToString();
			}
			string opscript = "document.getElementById('" + this.Bid.ClientID + "').value='" + Bid.Value + "';parent.undiabledpanelbar();";
            if (!RadPane3.Collapsed)
            {
                opscript += "document.frames[\"frame\"].document.getElementById('op').value='save';";
                opscript += "document.frames[\"frame\"].document.getElementById('LinkButton1').click();";
            }
			string script = "";

			if (IsNew.Value == "true")
            {
                if (hasWf)
                {
                    //构造流程实例
                    string workname = string.Empty;
                    if (Bid.Value.IndexOf('{') >= 0)
                        workname = Bid.Value.Substring(Bid.Value.IndexOf('{') + 1, Bid.Value.IndexOf('}') - 1);
                    else
                        workname = Bid.Value;
                    WorkItems item = new WorkItems()
                    {
                        Approved = false,//false
                        Conclusion = returnbill,
                        Description = "",
                        Reason = "",
                        RequestAt = DateTime.Now,
                        Worktype = formguid.ToString(),
                        WorkName = workname//bill.value
                    };
                    Session["workitem"] = item;
                    Guid wfId = WorkflowHelper.UserWorkflowApp.ApplyWork(formguid, null, SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), SystemPlat.Certificate.getSigneString(), item);
                    PELRILOR.Workflows.Configure wfConfigure = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(wfId);
                    if (wfConfigure == null)
                    {
                        RadAjaxManager1.ResponseScripts.Add("alert('保存成功！');location.href='Proceeding.aspx';");
                        return;
                    }
                    if (wfConfigure.ActivityScheme.AssignType == PELRILOR.Workflows.AssigneScheme.AssigneType.Runtime
                        || wfConfigure.AcitvityType == Configure.ActivityType.Begin)
                    {
                        //页面展示,可选择指派人
                        RadAjaxManager1.ResponseScripts.Add(opscript + "controlrights();showSeniorSearch('WorkFlowOption.aspx?isNew=1&formId=" + formguid + "&wfId=" + wfId + "',408,350,'工作流设置');saveafter();");
                    }
                    else
                    {
                        //由流程自动指派               
                        WorkflowHelper.UserWorkflowApp.AssigneWork(wfId, wfConfigure, "", SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), SystemPlat.Certificate.getSigneString(), null, item);
                        UserActivityAssignments userAssignment = WorkflowHelper.UserWorkflowApp.getUserAssingemnetsInWorkflows(wfId, SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
                        if (userAssignment != null)
                        {
                            RadAjaxManager1.ResponseScripts.Add(opscript +
                                "if(confirm('保存成功！是否继续处理流程？'))" +
                                "{refreshCell('donext|&wfID=" + wfId + "&acID=" + userAssignment.ActivityGuid + "&assignid=" + userAssignment.AssigneID + "');}else{saveafter();openfile();}");
                        }
                        else
                        {
                            RadAjaxManager1.ResponseScripts.Add(opscript + "if(confirm('保存成功！是否继续添加新的表单？')){CreateBill('');}else{CreateBill('&Bid=" + this.Bid.Value + "');}");
                        }
                    }
                }
                else
                {
					if (rights != null && rights[1])
                        script = opscript + "if(confirm('保存成功！是否继续添加新的表单？')){CreateBill('');}else{saveafter();}";
					else
                        script = opscript + "alert('保存成功！');";
					
					RadAjaxManager1.ResponseScripts.Add(script);
                
				}
				//log
				PELRILOR.Model.FormListInfo info = new PELRILOR.BusinessPackage.Imp.FormList().getInstance(new Guid(Request.QueryString["id"]));
				SystemPlat.OperateLog.Info("运行端-表单-新增", "新增表单" + info.FormName + "ID=" + Bid.Value + "成功！");
            }
            else
            {
                try
                {
                    script = opscript + "alert('修改成功！');";
                    RadAjaxManager1.ResponseScripts.Add(script);
                    //log
                    PELRILOR.Model.FormListInfo info = new PELRILOR.BusinessPackage.Imp.FormList().getInstance(new Guid(Request.QueryString["id"]));
                    SystemPlat.OperateLog.Info("运行端-表单-保存", "保存表单" + info.FormName + "ID=" + Bid.Value + "成功！");
                }
                catch (Exception ex)
                {
                    PELRILOR.Model.FormListInfo info = new PELRILOR.BusinessPackage.Imp.FormList().getInstance(new Guid(Request.QueryString["id"]));
                    SystemPlat.OperateLog.Info("运行端-表单-保存", "保存表单" + info.FormName + "ID=" + Bid.Value + "失败！失败原因:" + ex.Message);
                }
            }
		}
	}

    public string formname = "表单.xls";

    protected void LinkButton2_Click(object sender, EventArgs e)
    {
        RadAjaxManager1.ResponseScripts.Add("openfile();");
    }
}
public class DownLoad : System.Web.UI.Page
{

	protected global::System.Web.UI.HtmlControls.HtmlForm form1;

	protected new System.Web.Profile.DefaultProfile Profile {
		get {
			return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}

	protected ASP.global_asax ApplicationInstance {
		get {
			return ((ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}

    protected void Page_Load(object sender, EventArgs e)
    {
        DownLoadFile();
    }
    private void DownLoadFile()
    {

        if (Request.QueryString["dID"] == null || Request.QueryString["dID"] == String.Empty || Request.QueryString["fID"] == null || Request.QueryString["fID"] == String.Empty)
            return;
        PELRILOR.BusinessPackage.IFormList form = new PELRILOR.BusinessPackage.Imp.FormList();

        byte[] file = form.GetFile(Request.QueryString["dID"], Request.QueryString["fID"]);
        //因保存时前边保存了250个字节的\_表单名，所以应该进行处理后在下载
        byte[] filename = new byte[250];
        Array.Copy(file, filename, 250);

        string name = System.Text.Encoding.Default.GetString(filename);
        name = name.Substring(name.LastIndexOf("\\") + 1);
        name = name.Substring(0, name.IndexOf('\0'));

        byte[] file_e = new byte[file.Length - 250];
        Array.Copy(file, 250, file_e, 0, file.Length - 250);

        //不再通过response直接输出文件，使用ResponseFile（）方法输出；
        this.Page.Response.Clear();
        bool r = false;
        if (file_e.Length > 0)
        {
            r = DownLoad.ResponseFile(this.Page.Request, this.Page.Response, name, file_e, 1024 * 1000);
        }
        if (!r)
        {
            Response.Write("下载文件出错！");
        }

        this.Page.Response.End();
    }

    public static bool ResponseFile(HttpRequest _Request, HttpResponse _Response, string _fileName, byte[] _file, long _speed)
    {
        try
        {
            //应直接设置请求方式为：bytes（字节）
            _Response.AddHeader("Accept-Ranges", "bytes");
            //将报头缓冲区中的所有标头和内容发送到客户端　默认true
            _Response.Buffer = false;
            //获取文件字节数
            long dataLengthToRead = _file.Length;
            //起始文件读取位置
            long startBytes = 0;
            //每次传输文件字节数
            int packSize = 1024 * 10;
            //每次传输后的休眠毫秒数
            int sleep = (int)Math.Floor((decimal)(1000 * packSize / _speed)) + 1;
            if (_Request.Headers["Range"] != null)
            {
                //设置状态码，表示采用文件分段传输
                _Response.StatusCode = 206;
                string[] range = _Request.Headers["Range"].Split(new char[] { '=', '-' });
                //获取分段传输的起始位置
                startBytes = Convert.ToInt64(range[1]);
            }
            //文件大小为所要读的字节长度
            _Response.AddHeader("Content-Length", (dataLengthToRead - startBytes).ToString());
            //不为0时，表示分段下载
            if (startBytes != 0)
            {
                _Response.AddHeader("Content-Range", string.Format("   bytes   {0}-{1}/{2}", startBytes, dataLengthToRead - 1, dataLengthToRead));
            }
            //下载文件将以“keep-alive”的状态进行
            _Response.AddHeader("Connection", "Keep-Alive");
            //MIME类型流文件，客户端遇到此类型自动下载
            _Response.ContentType = "application/octet-stream";
            //通知浏览器下载文件而不是打开，处理中文文件名乱码问题
            _Response.AddHeader("Content-Disposition", "attachment;filename=" + HttpUtility.UrlEncode(_fileName, System.Text.Encoding.UTF8));
            //获取下载文件数，以packsize每次输入内容
            int maxCount = (int)Math.Floor((decimal)((dataLengthToRead - startBytes) / packSize)) + 1;
            //循环传输
            for (int i = 0; i < maxCount; i++)
            {
                //检查客户端是否拒绝连接
                if (_Response.IsClientConnected)
                {
                    //当前读取位置
                    long position = startBytes + (long)packSize * i;
                    //创建缓冲区
                    byte[] buffer;
                    if (dataLengthToRead - position >= packSize)//当前位置后的长度大于等于packsize
                        buffer = new byte[packSize];
                    else if (dataLengthToRead - position > 0)//当前位置后的字节数小于packSize时
                        buffer = new byte[dataLengthToRead - position];
                    else //已无剩余字节
                        break;
                    //将当前位置的字节串从file转到buffer中
                    Array.Copy(_file, position, buffer, 0, buffer.Length);

                    //向页面中输出
                    _Response.BinaryWrite(buffer);
                    //线程休眠
                    Thread.Sleep(sleep);
                }
                else
                {
                    //连接中断，退出循环
                    break;
                }
            }
        }
        catch
        {
            return false;
        }
        return true;
    }
}
public class session_end : System.Web.UI.Page
{

	protected global::System.Web.UI.HtmlControls.HtmlForm form1;

	protected new System.Web.Profile.DefaultProfile Profile {
		get {
			return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}

	protected ASP.global_asax ApplicationInstance {
		get {
			return ((ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}


    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string sessionID = HttpContext.Current.Session.SessionID;
            if (!string.IsNullOrEmpty(sessionID))
                Onlines.Logout(sessionID);
        }
    }
}
