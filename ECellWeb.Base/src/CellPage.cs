using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using System.Security.Principal;
using System.Web.Security;
using System.Web.Mail;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Telerik.WebControls;

using PELRILOR.SysManager;
using PELRILOR.Common;
using PELRILOR.Factory;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;
using AjaxPro;

public class CellPage : Telerik.QuickStart.XhtmlPage
{
    #region 实现treehelper对象+public TreeHelper TreeHelper
    public TreeHelper TreeHelper
    {
        get { return this.Session["treehelper"] as TreeHelper; }
        set { this.Session["treehelper"] = value; }
    }
    #endregion

    #region 实现平台对象+public ISystem SystemPlat

    private ISystem _sys = null;

    public ISystem SystemPlat
    {
        get { return this.Session["SystemPlat"] as ISystem; }
        set { this.Session["SystemPlat"] = value; }
    }
    #endregion

    #region 实现公司+public string Company
    public string Company
    {
        get
        {
            return (string)this.Session["Company"];
        }
    }
    #endregion

    #region 实现环境变量+public Dictionary<string, string> dictionary
    public Dictionary<string, string> dictionary
    {
        get
        {
            Dictionary<string, string> environmentVar = new Dictionary<string, string>();
            environmentVar.Add("当前时间", DateTime.Now.ToString());
            environmentVar.Add("公司", Company.ToString());
            environmentVar.Add("用户名", SystemPlat.CurrentUser.CurrentInstanceInfo.RealName);
            return environmentVar;
        }
    }
    #endregion
    protected string PageErrMsg = string.Empty;

    protected string PageOPMsg = string.Empty;

    private static string _ticket = string.Empty;

    public string Ticket
    {
        get { return _ticket; }
        set { _ticket = value; }
    }


    protected void PageErrClear()
    {
        PageErrMsg = string.Empty;
    }

    public CellPage()
    {
        if (HttpContext.Current != null)
        {
            HttpCookieCollection myCookies = HttpContext.Current.Request.Cookies;
        }
        if (!Page.IsPostBack)
        {
            if (HttpContext.Current.Request.UrlReferrer != null)
            {
                ViewState["ReturnUrl"] = HttpContext.Current.Request.UrlReferrer.PathAndQuery;
            }
            string retUrl = HttpContext.Current.Request.QueryString["RetUrl"];
            if (string.IsNullOrEmpty(retUrl) && HttpContext.Current.Request.UrlReferrer != null)
            {
                retUrl = HttpContext.Current.Request.UrlReferrer.ToString();
            }
            ViewState["RetUrl"] = retUrl;
            string scriptStr = "<script type=\"text/javascript\" language=\"javascript\">window.onerror=function(){return true;}</script>";
            //脚本注册
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "DisableErrorScript", scriptStr);
        }
    }

    /// <summary>
    /// 在OnLoad中初始化页面标题信息
    /// </summary>
    /// <param name="e"></param>
    protected override void OnLoad(System.EventArgs e)
    {
        //执行ajax与后台交互方法
        _sys = SystemPlat;
        base.OnLoad(e);
        AjaxPro.Utility.RegisterTypeForAjax(typeof(CellPage), this.Page);
        if (SystemPlat == null)
        {
            string urlString = HttpContext.Current.Request.Url.ToString();
            string curPage = urlString.Substring(urlString.LastIndexOf("/") + 1);
            if (curPage.IndexOf('?') > 0)
            {
                curPage = curPage.Substring(0, curPage.IndexOf('?'));
            }
            if (curPage.ToLower() != "login.aspx")
            {
                throw new MyException("您可能遇到以下情况需要重新登陆：<br> 1．未连接到网络。<br> 2．服务器端重置。<br> 3．被系统管理员强制下线。<br> ", "Login.aspx");
            }
        }
    }

    #region 扩展方法

    /// <summary>
    /// 执行用户自定义扩展方法
    /// </summary>
    /// <param name="funinfos">funinfo信息</param>
    /// <param name="formID">表单ID</param>
    /// <returns></returns>
    [AjaxPro.AjaxMethod()]
    public DataTable ExcuteUserFun(string funinfos, string formID)
    {
        if (formID == null || formID == string.Empty)
        {
            return new DataTable();
        }
        DataTable ucfunTable = new DataTable();
        ucfunTable.Columns.Add("name");
        ucfunTable.Columns.Add("params");
        ucfunTable.Columns.Add("results");
        ucfunTable.Columns.Add("paramsvalue");
        XmlDocument xdoc = new XmlDocument();
        xdoc.XmlResolver = null;
        xdoc.LoadXml(funinfos);
        XmlNodeList nl_ucfun = xdoc.GetElementsByTagName("var");
        string nodevalue = "";
        foreach (XmlNode item in nl_ucfun)
        {
            switch (item.Attributes["type"].Value)
            {
                case "1":
                    nodevalue = GetEnvironmentVar(item.Attributes["name"].Value);
                    DataRow drv = ucfunTable.NewRow();
                    drv["name"] = item.Attributes["name"].Value;
                    drv["params"] = "";
                    drv["results"] = nodevalue;
                    drv["paramsvalue"] = item.SelectSingleNode("paramsvalue").Attributes["value"].Value;
                    ucfunTable.Rows.Add(drv);
                    break;
                case "0":
                    ucfunTable = this.ExecCusFun(item, ref ucfunTable, formID);
                    break;
                default:
                    break;

            }
        }
        return ucfunTable;
    }

    /// <summary>
    /// 得到表达式计算用环境变量的值
    /// </summary>
    /// <param name="varname">环境变量名</param>
    /// <returns>环境变量值</returns>
    private string GetEnvironmentVar(string varname)
    {
        switch (varname)
        {
            case "当前时间":
                return DateTime.Now.ToString();
            case "公司":
                return Company;
            case "用户名":
                return SystemPlat.CurrentUser.CurrentInstanceInfo.RealName.ToString();
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// 执行用户自定义扩展方法
    /// </summary>
    /// <param name="node">节点</param>
    /// <param name="dt">数据集</param>
    /// <param name="formID">表单ID</param>
    /// <returns>扩展方法执行结果数据集</returns>
    private DataTable ExecCusFun(XmlNode node, ref DataTable dt, string formID)
    {
        #region 拼参数XML
        string paramxml = "<?xml version=\"1.0\" encoding=\"UTF-16\" ?><document>";
        paramxml += node.InnerXml;
        paramxml += "</document>";
        #endregion

        //加入参数XML
        DataRow dr = dt.NewRow();
        dr["name"] = System.Web.HttpUtility.HtmlDecode(node.Attributes["name"].Value);
        dr["params"] = paramxml;
        dr["results"] = "";
        if (node.SelectSingleNode("paramsvalue") != null)
            dr["paramsvalue"] = node.SelectSingleNode("paramsvalue").Attributes["value"].Value;
        dt.Rows.Add(dr);

        //调用
        IFormList formbll = new FormList();
        DataTable dtreturn = formbll.ExeUserFunction(new Guid(formID), dt, this.SystemPlat);
        foreach (DataRow item in dtreturn.Rows)
        {
            if (dr["paramsvalue"].ToString() != string.Empty && item["name"] == dr["name"])
            {
                item["results"] = int.Parse(item["results"].ToString()) - int.Parse(dr["paramsvalue"].ToString());
            }
        }
        return dtreturn;
    }
    #endregion

    [AjaxMethod()]
    public void AutoSN(string bid)
    {

        CodeRule autocode = new CodeRule();
        //终止自动编码
        autocode.CodeUnUseDispose(new Guid(bid));
        return;

    }

    /// <summary>
    /// 返回一个单据模板主表所有字段的串数据
    /// '"ID" + "\t" + "名称" + "\t" + "类型" + "\t" + "显示" + "\t" + "最小宽度" + "\t" + "最大宽度" +"\n"
    /// </summary>
    /// <param name="formid"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public string GetBillCols(string formid)
    {
        string cols = string.Empty;

        Guid bigid = (new TableMap().GetBillMain(new Guid(formid)) ?? new TableMap().GetFormTable(new Guid(formid))[0]).Id; // 基础档案没有单据主表，取其档案表
        IList<PELRILOR.Model.FieldMapInfo> fieldmapinfos = new FieldMap().GetDataListByTableId(bigid);
        Dictionary<Guid, string> wfvars = new FormList().GetCellVars(new Guid(formid), "Wf_");
        Dictionary<Guid, string> funs = new FormList().GetCellFuns(new Guid(formid));
        XmlDocument bill = new XmlDocument(); // 打开的单据(testOpenfile.aspx 放进 Session["bill"] 的记录)里数据项的值
        bill.LoadXml(string.IsNullOrEmpty(Session["bill"] as string) ? "<document/>" : (string)Session["bill"]);
        foreach (PELRILOR.Model.FieldMapInfo item in fieldmapinfos)
        {
            XmlNode value = bill.SelectSingleNode("document/singlenode[@id='" + item.Id + "']/@value");
            cols += item.Name + "\t" + item.Id + "\t" + (wfvars.ContainsKey(item.Id) ? wfvars[item.Id] : "") + "\t" + (funs.ContainsKey(item.Id) ? funs[item.Id] : "") + "\t" + (value == null ? "" : value.Value) + "\n";
        }
        cols = cols.TrimEnd(new char[] { '\n' });
        return cols;
    }

    /// <summary>
    /// 返回基础档案所有行的串数据(Cell 控件的档案表格所列的行)
    /// "行ID" + "\t" + 各数据项的值(按 GetBillCols 的顺序，以"\t"分隔) + "\n"
    /// </summary>
    /// <param name="formid"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public string GetBaseRows(string formid)
    {
        string rows = string.Empty;
        IList<PELRILOR.Model.FieldMapInfo> fieldmapinfos = new FieldMap().GetDataListByTableId(new TableMap().GetFormTable(new Guid(formid))[0].Id);
        foreach (DataRow row in new FormList().GetBaseDataTree(new Guid(formid)).Rows)
        {
            rows += row["Id"];
            foreach (PELRILOR.Model.FieldMapInfo item in fieldmapinfos)
            {
                rows += "\t" + row[item.TrueName];
            }
            rows += "\n";
        }
        return rows.TrimEnd(new char[] { '\n' });
    }

    #region 注销事件

    /// <summary>
    /// 注销，返回一个是否成功的值，页面根据返回值再进行操作
    /// </summary>
    /// <returns></returns>
    [AjaxMethod()]
    public bool logout()
    {
        try
        {
            //写入日志
            SystemPlat.OperateLog.Info("运行端-登录-注销", "注销成功！");

            //根据Session 删除Online的OnlineID
            string onlineid = HttpContext.Current.Session.SessionID;
            if (!String.IsNullOrEmpty(onlineid))
            {
                Onlines.Logout(onlineid);
            }

            FormsAuthentication.SignOut();
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    #endregion

    /// <summary>
    /// 删除一张单据
    /// </summary>
    /// <param name="formid"></param>
    /// <param name="dataId"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public bool DeleteBill(string formid, string dataId)
    {
        try
        {
            IFormList formBll = new FormList();
            formBll.RemoveFormData(new Guid(formid), new Guid(dataId));
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 作废单据
    /// </summary>
    /// <param name="billid"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public bool CancelBill(string billid)
    {

        try
        {
            IFormList formBll = new FormList();
            formBll.InvalidRecord(new Guid(billid));
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 反作废单据
    /// </summary>
    /// <param name="billid"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public bool UnCancelBill(string billid)
    {

        try
        {
            IFormList formBll = new FormList();
            formBll.UnInvalidRecord(new Guid(billid));
            return true;
        }
        catch (System.Exception)
        {
            return false;
        }
    }

    /// <summary>
    /// 单据保存
    /// </summary>
    [AjaxMethod()]
    public void saveBill(string formid, string xmlstr, string bid)
    {
        IFormList formBll = new FormList();

        // 逐行保存
        xmlstr = xmlstr.TrimEnd(new char[] { '\n' });
        bid = bid.TrimEnd(new char[] { '\n' });
        string[] xmlStrArr = xmlstr.Split('\n');
        string[] billIdStrArr = bid.Split('\n');

        for (int i = 0; i < xmlStrArr.Length; i++)
        {
            formBll.SetBillXML(new Guid(formid), "<?xml version=\"1.0\" encoding=\"UTF-16\" ?>" + xmlStrArr[i], billIdStrArr[i], this.SystemPlat);
        }
    }

    #region 权限控制

    /// <summary>
    /// 控制权限
    /// </summary>
    /// <param name="formid"></param>
    /// <param name="bid"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public string controlright(string formid, string bid)
    {
        string newview = "0";
        string newadd = "0";
        string newmodify = "0";
        IList<bool> flags = SystemPlat.Certificate.containAnyRight(BillRight.Create(new Guid(formid), new Guid(bid), this.SystemPlat),
            Rights.FormAdd,
            Rights.FormEdit,
            Rights.FormDelete,
            Rights.FormUnusable,
            Rights.FormImport,
            Rights.FormPrint ,
            Rights.FormExport,
            Rights.FormReusable
            );
        newview = flags[0] ? "1" : "0";
        newadd = flags[1] ? "1" : "0";
        newmodify = flags[2] ? "1" : "0";
        string fileRight = flags[7] ? "1" : "0";

        return bid + "|" + newview + "|" + newadd + "|" + newmodify + "|" + (flags[3] ? "1" : "0") + "|" + (flags[4] ? "1" : "0") + "|" + (flags[5] ? "1" : "0") + "|" + (flags[6] ? "1" : "0") + "|" + fileRight;

    }
    #endregion

    #region 校验单据Id是否存在

    /// <summary>
    /// 验证单据是否存在
    /// </summary>
    /// <param name="formid"></param>
    /// <param name="optext"></param>
    /// <param name="isnew"></param>
    /// <returns></returns>
    [AjaxMethod()]
    public bool isBillExist(string formid, string optext, string isnew)
    {
        PELRILOR.BusinessPackage.Imp.FormList formBll = new FormList();
        PELRILOR.Model.FormListInfo formInfo = string.IsNullOrEmpty(formid) ? null : formBll.getInstance(new Guid(formid));
        if (string.IsNullOrEmpty(formid))
        {
            if (isnew == "True")
            {
                SystemPlat.OperateLog.Info("运行端-表单-新增", "新增表单" + formid + "失败！原因：表单已被删除。");
            }
            return false;
        }
        if (formInfo == null)
        {
            SystemPlat.OperateLog.Info("运行端-表单-保存", "保存表单" + formid + "失败！原因：表单已被删除。");
            return false;
        }
        return true;
    }
    #endregion

    #region 更新单据拖拽数据信息信息
    /// <summary>
    /// 在DIV里拖动横向滚动条时，更新单据拖拽数据信息信息:能修改数据的表格
    /// </summary>
    /// <param name="finfo"></param>
    [AjaxMethod()]
    public void updatebill(string finfo)
    {
        if (string.IsNullOrEmpty(finfo) == true)
            return;
        string bill = Session["bill"] as string;
        if (string.IsNullOrEmpty(bill))
        {
            bill = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
            bill += "<document>";
            bill += "</document>";
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(bill);
        XmlDocument docn = new XmlDocument();
        docn.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><document>" + finfo + "</document>");
        XmlNode rootNode = docn.SelectSingleNode("document");
        XmlNode nodetmp = null;
        if (rootNode.ChildNodes.Count > 0)
        {
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "workflowRight":
                        nodetmp = doc.SelectSingleNode(string.Concat(".//*/@var[.='", node.Attributes["var"].Value, "']"));
                        if (nodetmp != null)
                        {
                            nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
                            nodetmp.Attributes["value"].Value = node.Attributes["value"].Value;
                        }
                        else
                        {
                            doc.SelectSingleNode("document").InnerXml += node.OuterXml;
                        }

                        break;
                    case "workflow":
                        nodetmp = doc.SelectSingleNode(string.Concat(".//*/@var[.='", node.Attributes["var"].Value, "']"));
                        if (nodetmp != null)
                        {
                            nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
                            nodetmp.Attributes["value"].Value = node.Attributes["value"].Value;
                        }
                        else
                        {
                            doc.SelectSingleNode("document").InnerXml += node.OuterXml;
                        }

                        break;
                    case "pararange":
                        nodetmp = doc.SelectSingleNode(string.Concat(".//*/@var[.='", node.Attributes["var"].Value, "']"));
                        if (nodetmp != null)
                        {
                            nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
                            nodetmp.Attributes["value"].Value = node.Attributes["value"].Value;
                        }
                        else
                        {
                            doc.SelectSingleNode("document").InnerXml += node.OuterXml;
                        }

                        break;
                    case "singlenode":
                        nodetmp = doc.SelectSingleNode(string.Concat(".//*/@id[.='", node.Attributes["id"].Value, "']"));
                        if (nodetmp != null)
                        {
                            nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
                            nodetmp.Attributes["value"].Value = node.Attributes["value"].Value;
                            //若有附件
                            if (nodetmp.Attributes["file"] != null && node.Attributes["file"] != null)
                                nodetmp.Attributes["file"].Value = node.Attributes["file"].Value;
                            //引用
                            if (nodetmp.Attributes["type"] != null)
                                nodetmp.Attributes["type"].Value = node.Attributes["type"].Value;

                        }
                        else
                        {
                            doc.SelectSingleNode("document").InnerXml += node.OuterXml;
                        }

                        break;
                    case "multnode":               //多表体明细表格
                        string id = node.Attributes["id"].Value;
                        string rowid = "";
                        string colid = "";
                        #region 存在明细表
                        nodetmp = doc.SelectSingleNode(string.Concat(".//*/@id[.='", id, "']"));
                        if (nodetmp != null)
                        {
                            foreach (XmlNode n in node.ChildNodes)
                            {
                                rowid = n.Attributes["id"].Value;
                                nodetmp = doc.SelectSingleNode(string.Concat(".//*/@id[.='", rowid, "']"));
                                if (nodetmp != null)//存在行
                                {
                                    nodetmp = ((XmlAttribute)doc.SelectSingleNode(string.Concat(".//*/@id[.='", rowid + "']"))).OwnerElement;
                                    foreach (XmlNode cellNode in n.ChildNodes)
                                    {

                                        nodetmp.Attributes["state"].Value = n.Attributes["state"].Value;
                                        bool flag = false;
                                        colid = cellNode.Attributes["x"].Value;
                                        for (int i = 0; i < nodetmp.ChildNodes.Count; i++)
                                        {
                                            if (nodetmp.ChildNodes[i].Attributes["x"].Value == colid)
                                            {
                                                nodetmp.ChildNodes[i].Attributes["value"].Value = cellNode.Attributes["value"].Value;
                                                if ((nodetmp.Attributes["file"] != null) && (cellNode.Attributes["file"] != null))
                                                    nodetmp.Attributes["file"].Value = cellNode.Attributes["file"].Value;
                                                if (nodetmp.Attributes["type"] != null)
                                                    nodetmp.Attributes["type"].Value = cellNode.Attributes["type"].Value;
                                                flag = true;
                                                break;
                                            }

                                        }
                                        if (flag == false)
                                            nodetmp.InnerXml += cellNode.OuterXml;


                                    }
                                }
                                else//不存行
                                {
                                    nodetmp = ((XmlAttribute)doc.SelectSingleNode(string.Concat(".//*/@id[.='", id + "']"))).OwnerElement;
                                    nodetmp.InnerXml += n.OuterXml;
                                }
                            }
                        }
                        else
                        {
                            nodetmp = doc.SelectSingleNode("document");
                            nodetmp.InnerXml += node.OuterXml;
                        }
                        #endregion
                        break;

                }

            }
        }
        Session["bill"] = doc.InnerXml;
    }
    #endregion

    #region 更新基础数据拖拽数据信息信息(针对编码/名称/助记符等信息)
    /// <summary>
    /// 在DIV里拖动横向滚动条时，更新单据拖拽数据信息信息:能修改数据的表格(针对编码/名称/助记符等信息)
    /// </summary>
    /// <param name="finfo">更新数据</param>
    [AjaxMethod()]
    public void updateBase(string finfo)
    {
        if (string.IsNullOrEmpty(finfo) == true)
            return;
        string bill = Session["basedate"] as string;
        if (string.IsNullOrEmpty(bill))
        {
            bill = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
            bill += "<document>";
            bill += "</document>";
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(bill);
        XmlDocument docn = new XmlDocument();
        docn.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><document>" + finfo + "</document>");
        XmlNode rootNode = docn.SelectSingleNode("document");
        if (rootNode.ChildNodes.Count > 0)
        {
            foreach (XmlNode node in rootNode.ChildNodes)
            {
                switch (node.Name)
                {
                    case "multnode":               //多表体明细表格
                        string id = node.Attributes["id"].Value;
                        string rowid = "";
                        string colid = "";
                        #region 存在明细表
                        XmlNode nodetmp = doc.SelectSingleNode(string.Concat(".//*/@id[.='", id, "']"));
                        if (nodetmp != null)
                        {
                            foreach (XmlNode n in node.ChildNodes)
                            {
                                rowid = n.Attributes["id"].Value;
                                nodetmp = doc.SelectSingleNode(".//*/@id[.='" + rowid + "']");
                                if (nodetmp != null)//存在行
                                {
                                    nodetmp = ((XmlAttribute)doc.SelectSingleNode(".//*/@id[.='" + rowid + "']")).OwnerElement;
                                    foreach (XmlNode cellNode in n.ChildNodes)
                                    {

                                        nodetmp.Attributes["state"].Value = n.Attributes["state"].Value;
                                        bool flag = false;
                                        colid = cellNode.Attributes["x"].Value;
                                        for (int i = 0; i < nodetmp.ChildNodes.Count; i++)
                                        {
                                            if (nodetmp.ChildNodes[i].Attributes["x"].Value == colid)
                                            {
                                                nodetmp.ChildNodes[i].Attributes["value"].Value = cellNode.Attributes["value"].Value;
                                                if ((nodetmp.Attributes["file"] != null) && (cellNode.Attributes["file"] != null))
                                                    nodetmp.Attributes["file"].Value = cellNode.Attributes["file"].Value;
                                                if (nodetmp.Attributes["type"] != null)
                                                    nodetmp.Attributes["type"].Value = cellNode.Attributes["type"].Value;
                                                flag = true;
                                                break;
                                            }

                                        }
                                        if (flag == false)
                                            nodetmp.InnerXml += cellNode.OuterXml;


                                    }
                                }
                                else//不存行
                                {
                                    nodetmp = ((XmlAttribute)doc.SelectSingleNode(".//*/@id[.='" + id + "']")).OwnerElement;
                                    nodetmp.InnerXml += n.OuterXml;
                                }
                            }
                        }
                        else
                        {
                            nodetmp = doc.SelectSingleNode("document");
                            nodetmp.InnerXml += node.OuterXml;
                        }
                        #endregion
                        break;

                }

            }
        }
        Session["basedate"] = doc.InnerXml;
    }
    #endregion

    /// <summary>
    /// 卡片列表同步演示
    /// </summary>
    [AjaxMethod()]
    public void synchronizationPosition(int lines, int position)
    {

    }

    #region 删除表体行

    /// <summary>
    /// 删除表体行
    /// </summary>
    /// <param name="deletestr"></param>
    [AjaxMethod()]
    public void DeleteRows(string deletestr)
    {
        string[] rows = deletestr.Replace("||", "\n").Split(new char[] { '\n' });
        if (rows.Length <= 0) return;
        string[] rs = rows[0].Split(new char[] { '|' });

        string bill = Session["bill"] as string;
        if (string.IsNullOrEmpty(bill))
        {
            bill = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
            bill += "<document>";
            bill += "</document>";
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(bill);
        if (rs.Length > 1)
        {
            XmlNode nodetmp = doc.SelectSingleNode(String.Concat(".//*/@id[.='", rs[1].Substring(5), "']"));
            if (nodetmp == null)
            {
                doc.SelectSingleNode("document").InnerXml = "<multnode id='" + rs[1].Substring(5) + "'></multnode>";
                nodetmp = doc.SelectSingleNode("document/multnode");
            }
            else
                nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i].Split(new char[] { '|' }).Length > 1)
                {
                    XmlNode node = null;
                    if (doc.SelectSingleNode(String.Concat(".//*/@id[.='", rows[i].Split(new char[] { '|' })[0], "']")) != null)
                    {
                        node = ((XmlAttribute)doc.SelectSingleNode(String.Concat(".//*/@id[.='", rows[i].Split(new char[] { '|' })[0], "']"))).OwnerElement;
                    }
                    if (node == null)
                    {
                        XmlElement dxe = doc.CreateElement("row");
                        dxe.SetAttribute("id", rows[i].Split(new char[] { '|' })[0]);
                        dxe.SetAttribute("state", "3");

                        nodetmp.AppendChild(dxe);
                    }
                    else
                    {
                        //判断有没有保存
                        if (node.Attributes["state"].Value != "1" && node.Attributes["state"].Value != "")
                        {
                            XmlElement dxe = doc.CreateElement("row");
                            dxe.SetAttribute("id", rows[i].Split(new char[] { '|' })[0]);
                            dxe.SetAttribute("state", "3");

                            nodetmp.AppendChild(dxe);
                        }
                        else
                        {
                            //单据中没有保存则直接删除
                            node.ParentNode.RemoveChild(node);
                        }
                    }
                }
            }
        }

        Session["bill"] = doc.InnerXml;
    }
    #endregion

    #region 删除表体行(属性表格)

    /// <summary>
    /// 删除表体行(属性表格)
    /// </summary>
    /// <param name="deletestr"></param>
    [AjaxMethod()]
    public void DeleteBaseDataRows(string deletestr)
    {
        string[] rows = deletestr.Replace("||", "\n").Split(new char[] { '\n' });
        if (rows.Length <= 0) return;
        string[] rs = rows[0].Split(new char[] { '|' });

        string bill = Session["basedate"] as string;
        if (string.IsNullOrEmpty(bill))
        {
            bill = "<?xml version=\"1.0\" encoding=\"UTF-8\" ?>";
            bill += "<document>";
            bill += "</document>";
        }
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(bill);
        if (rs.Length > 1)
        {
            XmlNode nodetmp = doc.SelectSingleNode(".//*/@id[.='" + rs[1].Substring(5) + "']");
            if (nodetmp == null)
            {
                doc.SelectSingleNode("document").InnerXml = "<multnode id='" + rs[1].Substring(5) + "'></multnode>";
                nodetmp = doc.SelectSingleNode("document/multnode");
            }
            else
                nodetmp = ((XmlAttribute)nodetmp).OwnerElement;
            for (int i = 0; i < rows.Length; i++)
            {
                if (rows[i].Split(new char[] { '|' }).Length > 1)
                {
                    XmlNode node = null;
                    if (doc.SelectSingleNode(".//*/@id[.='" + rows[i].Split(new char[] { '|' })[0] + "']") != null)
                    {
                        node = ((XmlAttribute)doc.SelectSingleNode(".//*/@id[.='" + rows[i].Split(new char[] { '|' })[0] + "']")).OwnerElement;
                    }
                    if (node == null)
                    {
                        XmlElement dxe = doc.CreateElement("row");
                        dxe.SetAttribute("id", rows[i].Split(new char[] { '|' })[0]);
                        dxe.SetAttribute("state", "3");

                        nodetmp.AppendChild(dxe);
                    }
                    else
                    {
                        //判断有没有保存
                        if (node.Attributes["state"].Value != "1" && node.Attributes["state"].Value != "")
                        {
                            XmlElement dxe = doc.CreateElement("row");
                            dxe.SetAttribute("id", rows[i].Split(new char[] { '|' })[0]);
                            dxe.SetAttribute("state", "3");

                            nodetmp.AppendChild(dxe);
                        }
                        else
                        {
                            //单据中没有保存则直接删除
                            node.ParentNode.RemoveChild(node);
                        }
                    }
                }
            }
        }

        Session["basedate"] = doc.InnerXml;
    }
    #endregion

    #region 单据拖动显示变换
    /// <summary>
    /// 单据拖动显示变换
    /// </summary>
    /// <param name="type">类型，0敬表格格列拖动，1表格之间拖动</param>
    /// <param name="value1"></param>
    /// <param name="value2"></param>
    [AjaxMethod()]
    public void synchronizationpagelayout(int type, int value1, int value2, String formid)
    {
        Session["isPageLayoutchange"] = true;
        IList<PELRILOR.Model.PageLayoutInfo> pagelayoutInfo = new List<PELRILOR.Model.PageLayoutInfo>();
        if (Session["PageLayout"] != null)
        {
            pagelayoutInfo = Session["PageLayout"] as IList<PELRILOR.Model.PageLayoutInfo>;
        }
        List<PELRILOR.Model.PageLayoutInfo> pagelayoutInfo1 = pagelayoutInfo.Where(a => a.OrderNo == (value1 + 1)).ToList();
        if (type == 1)
        {
            if (pagelayoutInfo1.Count > 0)
            {
                List<PELRILOR.Model.PageLayoutInfo> pagelayoutInfo2 = pagelayoutInfo.Where(a => a.OrderNo == (value2 + 1)).ToList();
                pagelayoutInfo1[0].OrderNo = (short)(value2 + 1);
                if (pagelayoutInfo2.Count > 0)
                {

                    pagelayoutInfo2[0].OrderNo = (short)(value1 + 1);
                }

            }
        }
        else
        {
            if (pagelayoutInfo1.Count > 0)
            {
                pagelayoutInfo1[0].ColWidth = value2;
            }
        }
        FormList formbll = new FormList();
        formbll.SavePageLayout(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), formid, pagelayoutInfo);
    }

    #endregion

    #region 保存前验证单据相关信息是否可用

    /// <summary>
    /// 保存前校验,验证单据相关信息是否可用
    /// </summary>
    /// <param name="formid">表单ID</param>
    /// <param name="dataid">单据ID</param>
    /// <returns>返回值</returns>
    [AjaxMethod()]
    public string validate(string formid, string dataid)
    {
        if (string.IsNullOrEmpty(formid) || string.IsNullOrEmpty(dataid))
        { return "您可能遇到以下情况无法保存单据：\n1：单据已被删除。\n2：单据没有输入任何内容。"; }
        if (Session["bill"] == null)
        { return ""; }
        string billXml = Session["bill"] as string;
        string r = string.Empty;
        if (string.IsNullOrEmpty(billXml))
        {
            return "";
        }
        FormList formbll = new FormList();
        r = formbll.SaveFormCheck(new Guid(dataid), new Guid(formid), billXml);
        return r;
    }
    #endregion

    protected void Page_Error(object sender, EventArgs e)
    {
        Exception ex = Server.GetLastError().GetBaseException();
        if (ex.GetType().FullName != "MyException")
        {
            ex = new MyException("源:" + ex.Source + "\n 错误信息:" + ex.Message, "");
        }
        string urlString = HttpContext.Current.Request.Url.ToString();
        string curPage = urlString.Substring(urlString.LastIndexOf("/") + 1);
        if (curPage.IndexOf('?') > 0)
        {
            curPage = curPage.Substring(0, curPage.IndexOf('?'));
        }
        if (ex.Message == "还未登陆！" && curPage.ToLower() == "login.aspx")
        {
            Response.Write("<script language='javascript'>top.location.href='Login.aspx';</script>");
            Server.ClearError();
            return;
        }
        if (curPage.ToLower() == "login.aspx")
        {
            (ex as MyException).RedirectUrl = "login.aspx";
        }
        Response.Write(
string.Format(@"
                <style type=""text/css"">
                <!--
                .erro {{
                    position: absolute;
	                left: expression(document.body.clientWidth<775?""250px"":(document.body.clientWidth-225)/2);
	                top: 60px;
	                width: 225px;
	                text-align: center;
	                /*display: none; 显示错误信息  2006-11-11*/
                }}

                .erro table {{
	                width: 250px;
	                margin-top: 80px;
	                border: 1px solid #006F68;
                }}

                .erro th {{
                    table-layout:fixed;
	                height: 22px;
	                color: #000033;
	                text-align: center;
	                background-image: url({0}images_n/menu/bg.gif);
                }}

                .erro td {{
	                background-color: #E2F4F3;
                }}

                .erro div {{
                    margin: 10px 10px 10px 10px;
                }}
                -->
                </style> 

                <div id='erro' class='erro'>
                <table width='250' border='0' cellspacing='0' cellpadding='5'>
                <tr><th>系 统 错 误 提 示</th></tr>
                <tr>
                <td align='center'><div>{1}！
                <br/>页面将在<span id='TimeSpan'>5</span>秒内自动跳转，您也可以通过点击[<span>返回</span>]按钮手动跳转。</div><input type='submit' class='button' value='返回'  onclick='if(""{2}""!=null&&""{2}""!="""")top.location.href=""{2}""; else top.history.back(-1);'></td>
                </tr>
                </table>
                </div>
                <script language=""javascript"">
                    window.onload = function ()
                    {{
                        setTimeout(waitDirect,1000);
                    }}
                    var time_count =  4;
                    function waitDirect()
                    {{
                        var test = document.getElementById('TimeSpan');
                        if (time_count == 0)
                        {{
                        //转移页面   
                        if('{2}'!=null&&'{2}'!='')top.location.href='{2}';
                        else top.history.back(-1);
                        }}
                        else
                        {{    
                            test.innerText=time_count; 
                            setTimeout(waitDirect,1000);
                            time_count --;
                        }}
                    }}
                   
                </script>", Page.ResolveUrl("~/"), ex.Message, ((MyException)ex).RedirectUrl));
        Server.ClearError();

    }

    protected override void OnInit(System.EventArgs e)
    {
        base.OnInit(e);
        string urlString = HttpContext.Current.Request.Url.ToString();
        string curPage = urlString.Substring(urlString.LastIndexOf("/") + 1);
        if (curPage.IndexOf('?') > 0)
        {
            curPage = curPage.Substring(0, curPage.IndexOf('?'));
        }
        if (SystemPlat == null && curPage.ToLower() != "login.aspx")
        {
            throw new MyException("你可能遇到以下情况需要重新登陆：<br>1.未连接到网络。<br>2.服务器端重置3.被系统管理员强制下线。<br>", "Login.aspx");
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        SystemPlat = _sys;
    }

    /// <summary>
    /// 行增加
    /// </summary>
    /// <param name="rt"></param>
    /// <param name="node"></param>
    /// <param name="parentNode"></param>
    #region 树形控件增加节点、删除节点、移动节点方法

    public void AddNodeForTree(Telerik.WebControls.RadTreeView rt, RadTreeNode node, RadTreeNode parentNode)
    {
        node.Checkable = false;

        if (parentNode != null)
        {
            parentNode.Nodes.Add(node);

            foreach (RadTreeNode tmpNode in parentNode.Nodes)
            {
                if (tmpNode.Selected)
                {
                    tmpNode.Selected = false;
                }
            }

            if (parentNode.Nodes.Count > 0)
            {
                parentNode.Expanded = true;
            }
        }
        else
        {
            rt.ClearSelectedNodes();
            rt.Nodes.Add(node);
        }
        node.Selected = true;


    }

    /// <summary>
    /// 行删除
    /// </summary>
    /// <param name="rt"></param>
    /// <param name="node"></param>
    public void RemoveNodeForTree(Telerik.WebControls.RadTreeView rt, RadTreeNode node)
    {
        if (node.Next != null)
        {
            node.Next.Selected = true;
        }
        else
        {
            if (node.Parent != null)
            {
                node.Parent.Selected = true;
            }
            else
            {
                if (rt.Nodes.Count >= 2)
                {
                    rt.Nodes[rt.Nodes.Count - 2].Selected = true;
                }
            }
        }

        if (node.Parent != null)
        {
            node.Parent.Nodes.Remove(node);
        }
        else
        {
            rt.Nodes.Remove(node);
        }

    }

    public void RemoveNode(Telerik.WebControls.RadTreeView to, Telerik.WebControls.RadTreeView from)
    {
        ArrayList list = from.CheckedNodes;
        RadTreeNode toNode = to.SelectedNode;
        foreach (RadTreeNode node in list)
        {
            if (toNode != null)
            {
                toNode.Nodes.Add(node);

                if (toNode.Nodes.Count > 0)
                {
                    toNode.Expanded = true;
                }
            }
            else
            {
                to.Nodes.Add(node);
            }
            node.EditEnabled = false;
        }
    }

    #endregion

    protected void AlertMsgByScriptManager(string jsStr, UpdatePanel UpdatePanel1)
    {
        System.Web.UI.ScriptManager.RegisterStartupScript(UpdatePanel1, this.GetType(), Guid.NewGuid().ToString(), jsStr, true);
    }

    /// <summary>
    /// 样式设置
    /// </summary>
    /// <param name="grid"></param>
    /// <param name="styleName"></param>
    protected void SetGridStyle(GridView grid, string styleName)
    {
        switch (styleName)
        {
            case "":
            case "Bill":
                break;
            case "DataDig":
            default:
                break;

        }
    }
}
