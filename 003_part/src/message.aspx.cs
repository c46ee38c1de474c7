using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class message : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack && Session["msg"] != null)
        {
            Repeater1.DataSource = Session["msg"] as DataTable;
            Repeater1.DataBind();
            Session["msg"] = null;
        }
    }

    
}
