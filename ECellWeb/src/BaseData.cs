using System;
using System.Collections.Generic;
using System.Data;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using PELRILOR.BusinessPackage;
using PELRILOR.Model;
using PELRILOR.SysManager;

public partial class BaseData : CellPage {
    #region 属性Profile
    protected new DefaultProfile Profile {
        get { return (DefaultProfile)Context.Profile; }
    }
    #endregion

    protected new ASP.global_asax ApplicationInstance {
        get {
            return (ASP.global_asax)(Context.ApplicationInstance);
        }
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack) 
        {
            Session["basedate"] = null;
            IFormList form = new PELRILOR.BusinessPackage.Imp.FormList();
            FormListInfo list = form.getInstance(new Guid(Request.QueryString["id"]));
            if (list == null)
            {
                SystemPlat.OperateLog.Info("运行端-基础档案-打开", "打开基础档案失败！失败原因:基础档案已被删除！");
                Page.RegisterStartupScript((Guid.NewGuid().ToString()), "<script>alert('基础档案已被删除！');location.href = 'Proceeding.aspx';</script>");
                return;
            }

            IList<bool> rights = this.ControlRights();
            canedit = rights[1];
            InitPage(Request.QueryString["id"],canedit, rights);
            ViewState["canEdit"] = canedit;
        }
    }

    #region 属性
    public bool canaddrow = false;
    public bool candelrow = false;
    public bool canedit = false;
    #endregion

    #region 方法
    /// <summary>
    /// 初始化页面，控件级无个性权限控制
    /// </summary>
    public void InitPage(string Id,bool isEdit,IList<bool> rights) {
        if (Id == null || Id.Length <= 0) {
            return ;
        }
        if (TreeHelper != null)
        {
            TreeHelper.Dispose();
        }
        IFormList formBusiness = new PELRILOR.BusinessPackage.Imp.FormList();
        FormListInfo form = formBusiness.getInstance(new Guid(Id));
        if (form != null && form.FormType == (short)FormBaseType.TreeBaseData)//如果是树状结构，生成树
        {
            DataTable dt = formBusiness.GetBaseDataTree(new Guid(Id));
            RadTreeView1.Nodes.Clear();
            if (TreeHelper == null)
            {
                TreeHelper = new TreeHelper();
            }
            TreeHelper.BindTreeForBaseData(RadTreeView1, dt, null, null);
            RadTreeView1.ClearSelectedNodes();
            if (RadTreeView1.Nodes.Count > 0)
            {
                RadTreeView1.Nodes[0].Selected = true;
            }
        }
        #region 菜单控制

        if (form != null)
        {
            switch (form.FormType)
            {
                case 1:
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加根"));
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加子"));
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除"));
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增根"));
                    if (!rights[4])
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增行"));
                    else
                    {
                        RadMenu1.FindItemByText("新增行").Enabled = true;
                        canaddrow = true;
                    }
                    if(!rights[5])
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除行"));
                    else
                    {
                        RadMenu1.FindItemByText("删除行").Enabled = false;
                        candelrow = true;
                    }
                    break;
                case 2:
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增根"));
                    this.RadMenu1.FindItemByText("新增行").Items.Remove(this.RadMenu1.FindItemByText("新增多行"));
                    if (!rights[4])
                    {
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加根"));
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加子"));
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增行"));
                    }
                    else
                    {
                        RadMenu1.FindItemByText("添加根").Enabled = true;
                        RadMenu1.FindItemByText("添加子").Enabled = true;
                        RadMenu1.FindItemByText("新增行").Enabled = true;
                        canaddrow = true;
                    }
                    if (!rights[5])
                    {
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除"));
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除行"));
                    }
                    else
                    {
                        RadMenu1.FindItemByText("删除行").Enabled = false;
                        candelrow = true;
                    }
                
                    break;
                default:
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加根"));
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("添加子"));
                    this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除"));
                    this.RadMenu1.FindItemByText("新增行").Text = "新增子";
                    this.RadMenu1.FindItemByText("新增多行").Text = "新增多子";
                    RadMenu1.Items.FindItemByText("新增子").Items.Remove(this.RadMenu1.FindItemByText("新增多子"));

                    if (!rights[4])
                    {
                        if (this.RadMenu1.FindItemByText("新增行") != null)
                            this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增行"));
                        if (this.RadMenu1.FindItemByText("新增根") != null)
                            this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("新增根"));
                    }
                    else
                    {
                        if (RadMenu1.FindItemByText("新增行") != null)
                            RadMenu1.FindItemByText("新增行").Enabled = true;
                        if (RadMenu1.FindItemByText("新增根") != null)
                            RadMenu1.FindItemByText("新增根").Enabled = true;
                        canaddrow = true;
                    }
                    if (!rights[5])
                        this.RadMenu1.Items.Remove(this.RadMenu1.FindItemByText("删除行"));
                    else
                    {
                        RadMenu1.FindItemByText("删除行").Enabled = false;
                        candelrow = true;
                    }
                    break;
            }
        }

        #endregion

        #region 设置树节点属性
        foreach (RadTreeNode item in RadTreeView1.GetAllNodes())
        {
            item.Text = item.Text.Replace("<", "< ");
            item.Text = item.Text.Replace(">", " >");
        }
        #endregion

        IList<FormItemInfo> lstFormItem = formBusiness.GetListFormItem(new Guid(Id));
        #region 初始化基础档案表格视图的行数和列数
        int startCol = int.MaxValue, startRow = int.MaxValue;
        int extend = 0;
        foreach (FormItemInfo formItem in lstFormItem)
        {
            if (startCol > formItem.X)
                startCol = formItem.X;
            if (startRow > formItem.Y)
                startRow = formItem.Y;
            extend = formItem.Extend;
        }
        #endregion

        #region 注册生成档案脚本，CreateBill 在 cfg 之前执行
                string cfg = "<script>";
                cfg += "window.onload= function(){\n";
                cfg += "cell = document.getElementById(\"Cell1\");\n";
                cfg += "LoginCell(cell);\n";
                cfg += "formID='" + Request.QueryString["id"] + "';\n";
                cfg += "CreateBill('');\n";
                cfg += "formID='" + Id + "';\n";
                cfg += "}\n";
                if (RadTreeView1.SelectedNode != null)
                {
                    cfg += "curHiden='" + RadTreeView1.SelectedNode.Value + "';\n";
                }
                cfg += "Extend=" + extend + ";\n";
                cfg += "startcol=" + startCol + ";\n";
                cfg += "startrow=" + startRow + ";\n";
                cfg += "</script>";
                if (!Page.IsClientScriptBlockRegistered("controlleft"))
                    Page.RegisterStartupScript("controlleft", cfg);
        #endregion
    }

    /// <summary>
    /// 根据用户权限设置controlrights，控制页面控件的可用属性
    /// </summary>
    private IList<bool> ControlRights()
    {
        Guid billId = new Guid(Request.QueryString["id"]);
        BillRight billRight = BillRight.Create(new Guid(Request.QueryString["id"]),Guid.Empty,SystemPlat);
        IList<bool> controlRigs = SystemPlat.Certificate.hasFinallyRight(billRight, RightModel.Base, new Rights[] { Rights.ArchivesView, Rights.ArchivesEdit, Rights.ArchivesImport, Rights.ArchivesExport, Rights.ArchivesAdd, Rights.ArchivesDelete, Rights.ArchivesPrint });
        if (!controlRigs[0])
        {
            Page.RegisterStartupScript("load", "<script>alert('对不起，您没有操作此基础档案的权限，程序将返回到上一个页面！');history.back();</script>");
            return controlRigs;
        }
        ((RadMenuItem)RadMenu1.FindItemByText("保存")).Enabled = controlRigs[1] || controlRigs[4] || controlRigs[5];
        ((RadMenuItem)RadMenu1.FindItemByText("导入")).Enabled = controlRigs[2];
        ((RadMenuItem)RadMenu1.FindItemByText("导出")).Enabled = controlRigs[3];
        ((RadMenuItem)RadMenu1.FindItemByText("打印")).Enabled = controlRigs[6];
        return controlRigs;
    }
    /// <summary>
    /// 从字符串按逗号分割字符串，并转换为DataRow
    /// </summary>
    /// <returns></returns>
    private DataTable TransStrToDt(string str)
    {
        string[] arr = str.Split(new Char[] { ',' });
        DataTable dt = new DataTable();
        int i = 0;
        //新行的判断
        if (arr.Length > 1)
        {
            DataRow row = dt.NewRow();
            #region 增加DataTable列
            foreach (string r in arr)
            {
                if (r != @"\n")
                {
                    i++;
                    dt.Columns.Add(new DataColumn());
                }
                else
                {
                    i = 0;
                    break;
                }
            }
            #endregion
            #region 增加DataTable一行数据
            foreach (string r in arr)
            {

                if (r != @"\n")
                {
                    row[i] = r;
                    i++;
                }
                else
                {
                    #region 增加一行数据
                    bool b = true;
                    for (int j = 0; j < i - 3; j++)
                    {
                        if (row[j].ToString() != "" || row[j].ToString() != string.Empty)
                        {
                            b = false;
                        }
                    }
                    if (!b)
                    {
                        dt.Rows.Add(row);
                    }
                    #endregion
                    #region 初始化新的一行数据

                    row = dt.NewRow();

                    i = 0;
                    #endregion
                }
            }
            #endregion

        }
        return dt;
    }

    #endregion

    #region 事件处理

    protected void lbtnExcuteFun_Click(object sender, EventArgs e)
    {
        
    }
    #region 新增根


    protected void btnNew_Click(object sender, EventArgs e)
    {//添加列级节点
        string id = Guid.NewGuid().ToString(); 
        this.AddNodeForTree(this.RadTreeView1,this.CreateNewNode(id), null);
        SetCurNodeId(id);
    }

    #endregion

    #region 添加子

    protected void btnAddChild_Click(object sender, EventArgs e)
    {//添加子级节点
        string id = Guid.NewGuid().ToString();
        this.AddNodeForTree(this.RadTreeView1, this.CreateNewNode(id), this.RadTreeView1.SelectedNode);
        SetCurNodeId(id);
    }

    #endregion
    #region 删除

    protected void btnDelete_Click(object sender, EventArgs e)
    {
        RadTreeNode node = this.RadTreeView1.SelectedNode;
        if (node != null)
        {
            DataTable dt;
            if (this.ViewState["tree"] != null)
            {
                dt = this.ViewState["tree"] as DataTable;
            }
            else
            {
                dt = new DataTable();
                dt.Columns.Add(new DataColumn());
                dt.Columns.Add(new DataColumn());
                dt.Columns.Add(new DataColumn());
                dt.Columns.Add(new DataColumn());
            }
            DataRow row = dt.NewRow();
            this.addnodetodt(ref dt, node);
            this.ViewState["tree"] = dt;

            this.RemoveNodeForTree(this.RadTreeView1,this.RadTreeView1.SelectedNode);

            if(this.RadTreeView1.SelectedNode != null)
                this.DeleteAfter(node.Value,this.RadTreeView1.SelectedNode.Value);
            else
                this.DeleteAfter(node.Value, "");
        }
    }
    private void addnodetodt(ref DataTable dt, RadTreeNode node)
    {
        DataRow row;
        row = dt.NewRow();

        row[0] = node.Value;
        row[1] = node.Text;
        if (node.Parent != null)
            row[2] = node.Parent.Value;
        else
            row[2] = Guid.Empty.ToString();
        row[3] = "3";
        dt.Rows.Add(row);
        foreach (RadTreeNode nd in node.Nodes)
        {
            this.addnodetodt(ref dt, nd);
        }
    }

    #endregion
    #region 节点编辑
  

    protected void RadTreeView1_NodeEdit(object o, RadTreeNodeEventArgs e)
    {
        RadTreeNode nodeEdited = e.NodeEdited;

        //设置节点文本不能为空
        if (e.NewText == string.Empty)
        {
            this.RadAjaxManager1.ResponseScripts.Add("alert('请输入节点名称');");
            return;
        } 

        #region 设置树节点属性
        String text = e.NewText;
        text = text.Replace("<", "< ");
        text = text.Replace(">", " >");
        nodeEdited.Text = text;
        #endregion
        if (nodeEdited.Parent != null)
        {
            nodeEdited.Selected = false;
        }
        RadAjaxManager1.ResponseScripts.Add("curHiden='" + nodeEdited.Value.ToString() + "';HideOthers();document.getElementById(\"btnDelete\").disabled='';");
        if (nodeEdited.Attributes["State"] == null || nodeEdited.Attributes["State"] == "" || nodeEdited.Attributes["State"] == "0")
        {//状态为2
            nodeEdited.Attributes["State"] = "2";
        }
    }

    #endregion

    

    private void SetCurNodeId(string id)//将当前的节点Id传递给前台，允许执行前台JS代码
    {
        RadAjaxManager1.ResponseScripts.Add("curHiden='" +id + "';HideOthers();document.getElementById(\"btnDelete\").disabled='';");
        
    }
    private void DeleteAfter(string fid,string cufid)//允许执行前台JS代码,删除当前节点及其子节点的单元格
    {
        if (fid != string.Empty && fid != null)
        {
            string sRetScript = "curHiden='" + cufid + "';deletebyfid('" + fid + "');";
            if (cufid == string.Empty)
            {
                sRetScript += "document.getElementById(\"btnDelete\").disabled=true;";
            }
            RadAjaxManager1.ResponseScripts.Add(sRetScript);
        }
    }
    private RadTreeNode CreateNewNode(string id)
    {
        RadTreeNode node = new RadTreeNode();
        node.Text = "在此输入节点名称";
        node.Value = id;
        node.Attributes["State"] = "1";
        return node;
    }
    #region  保存树
    /// <summary>
    /// 保存树
    /// </summary>
    /// <returns></returns>
    private void SaveTree()
    {
        DataTable dtOptFun = new DataTable();
        dtOptFun.Columns.Add(new DataColumn());
        dtOptFun.Columns.Add(new DataColumn());
        dtOptFun.Columns.Add(new DataColumn());
        dtOptFun.Columns.Add(new DataColumn());

        foreach (RadTreeNode node in RadTreeView1.GetAllNodes())
        {
            if (node.Attributes["State"] != null && node.Attributes["State"] != "")
            {
                DataRow row = dtOptFun.NewRow();
                row[0] = node.Value;
                row[1] = node.Text;
                if (node.Parent != null)
                {
                    row[2] = node.Parent.Value;
                }
                else
                {
                    row[2] = Guid.Empty;
                }
                row[3] = node.Attributes["State"];
                dtOptFun.Rows.Add(row);

                //因为状态已经保存到数据库中，所以设置为0（普通状态）
                node.Attributes["State"] = "0";
            }
        }

        if (ViewState["tree"] != null)
        {
            DataTable dt = ViewState["tree"] as DataTable;
            if (dt != null)
                foreach (DataRow s in dt.Rows)
                {
                    DataRow theRow = dtOptFun.NewRow();
                    theRow[0] = s[0];
                    theRow[1] = s[1];
                    theRow[2] = s[2];
                    theRow[3] = s[3];
                    dtOptFun.Rows.Add(theRow);
                }
        }

        #region 保存树

        //根据不同的基础档案，保存对应的树
        //没有子级时 cycyelHtml 使用默认值

        string cycyelHtml = "";
        if (Session["basedate"] == null || Session["basedate"] == "")
        {
            cycyelHtml = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><document><multnode></multnode></document>";

        }
        else
        {
            cycyelHtml = Session["basedate"] as string;
        }
        string sid = Request.QueryString["id"];
        Guid id = new Guid(sid);

        IFormList formBusiness = new PELRILOR.BusinessPackage.Imp.FormList();
        formBusiness.SetBaseDataTree(cycyelHtml, dtOptFun, id);
        //清除session
        Session["basedate"] = null;
        #endregion
    }
    #endregion

    #region 保存数据
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        FormListInfo base0 = (new PELRILOR.BusinessPackage.Imp.FormList()).getInstance(new Guid(Request.QueryString["id"]));
        if (base0 != null && base0.FormType == (short)FormBaseType.TreeBaseData)
        {
            //树
            SaveTree();
        }
        else
        {
            //非树
            string cycyelHtml = "";
            if (Session["basedate"] == null || Session["basedate"] == "")
            {
                cycyelHtml = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><document><multnode></multnode></document>";

            }
            else
            {
                cycyelHtml = Session["basedate"] as string;
            }
            string sid = Request.QueryString["id"];
            Guid id = new Guid(sid);
            IFormList formBusiness = new PELRILOR.BusinessPackage.Imp.FormList();
            formBusiness.SetBaseDataTree(cycyelHtml, null, id);
            //清除session
            Session["basedate"] = null;
        }
        this.RadAjaxManager1.ResponseScripts.Add(@"alert('保存成功！');CreateBill();");
    }
    #endregion

    #region 新增根

    protected void addroot_Click(object sender, EventArgs e)
    {//添加行级节点
        string id = string.Empty;
        id = Guid.NewGuid().ToString();
        this.AddNodeForTree(this.RadTreeView1, this.CreateNewNode(id), null);
        SetCurNodeId(id); 
    }

    #endregion

    #region 添加子

    protected void addchild_Click(object sender, EventArgs e)
    {//添加列级节点

        string id = Guid.NewGuid().ToString();
        this.AddNodeForTree(this.RadTreeView1, this.CreateNewNode(id), this.RadTreeView1.SelectedNode);
        SetCurNodeId(id);
    }

    #endregion

    #region 删除

    protected void delete_Click(object sender, EventArgs e)
    {
        RadTreeNode selected = this.RadTreeView1.SelectedNode;
        if (selected != null)
        {
            DataTable dtTmp;
            if (this.ViewState["tree"] != null)
            {
                dtTmp = this.ViewState["tree"] as DataTable;
            }
            else
            {
                dtTmp = new DataTable();
                dtTmp.Columns.Add(new DataColumn());
                dtTmp.Columns.Add(new DataColumn());
                dtTmp.Columns.Add(new DataColumn());
                dtTmp.Columns.Add(new DataColumn());
            }
            dtTmp.NewRow();
            this.addnodetodt(ref dtTmp, selected);
            this.ViewState["tree"] = dtTmp;

            this.RemoveNodeForTree(this.RadTreeView1, this.RadTreeView1.SelectedNode);

            if (this.RadTreeView1.SelectedNode != null)
                this.DeleteAfter(selected.Value, this.RadTreeView1.SelectedNode.Value);
            else
                this.DeleteAfter(selected.Value, "");
        }
    }
    #endregion
    #endregion
}
