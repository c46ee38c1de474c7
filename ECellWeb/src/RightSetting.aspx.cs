using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;


public partial class RightSettingPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        if (!this.Page.IsPostBack)
        {
            PELRILOR.SysManager.RightSetting.BuilderTree(this.TreeView1);

        }
    }
    protected void btnAdd_Click(object sender, EventArgs e)
    {
        this.FormView1.ChangeMode(FormViewMode.Insert);
    }
    protected void ObjectDataSource1_Inserting(object sender, ObjectDataSourceMethodEventArgs e)
    {
        RightInfo ri = e.InputParameters[0] as RightInfo;
        ri.Parentid = this.TreeView1.SelectedValue;
        ri.State = RightState.Nomanl.ToString();
    }

    protected void ObjectDataSource1_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        PELRILOR.SysManager.RightSetting.BuilderTree(this.TreeView1);
    }
    protected void ObjectDataSource1_Updated(object sender, ObjectDataSourceStatusEventArgs e)
    {
        PELRILOR.SysManager.RightSetting.BuilderTree(this.TreeView1);
    }
    protected void ObjectDataSource1_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
    {
        PELRILOR.SysManager.RightSetting.BuilderTree(this.TreeView1);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        this.FormView1.ChangeMode(FormViewMode.Edit);
    }
}
