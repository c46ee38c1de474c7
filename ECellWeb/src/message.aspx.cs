using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.Server.Messager;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;

public partial class message : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Session["msg"] == null && Session["SystemPlat"] is ISystem)
        {
            // 登录用户未查阅的信件（如流程发来的待办通知），查阅后不再列出
            MessageBox box = MessageFactory.Singleton.CreateMessageBox(((ISystem)Session["SystemPlat"]).CurrentUser.CurrentInstanceInfo.Userid.ToString(), MessageType.WorkBox);
            DataTable msg = new DataTable();
            msg.Columns.Add("Title");
            msg.Columns.Add("Content");
            foreach (ReceiveBoxInfo r in box.UnCheckings.ToList())
            {
                msg.Rows.Add(r.Title, box.Checking(r.MessagerId).Information);
            }
            Session["msg"] = msg;
        }
        if (!IsPostBack && Session["msg"] != null)
        {
            Repeater1.DataSource = Session["msg"] as DataTable;
            Repeater1.DataBind();
            Session["msg"] = null;
        }
    }

    
}
