using System;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.WebControls;
using PELRILOR.Workflows;

public partial class Proceeding : CellPage {
    #region session属性
    protected new DefaultProfile Profile {
        get { return (DefaultProfile)Context.Profile; }
    }
    #endregion
    #region 应用程序级别的属性
    protected new ASP.global_asax ApplicationInstance {
        get {
            return (ASP.global_asax)(Context.ApplicationInstance);
        }
    }
    #endregion
    protected void Page_Load(object sender, EventArgs e) {

    }
    protected void Proceed_Click(object sender, EventArgs e)
    {

        try
        {
            LinkButton tobar = (sender as LinkButton);
            string[] value = tobar.CommandName.Split('_');

            //撤销
            WorkflowHelper.UserWorkflowApp.Withdrawal(new Guid(value[1]), SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), SystemPlat.Certificate.getSigneString());
            this.RadAjaxManager1.ResponseScripts.Add("alert('撤销成功！');");
            this.RadGrid3.Rebind();
            this.RadGrid1.Rebind();
        }
        catch (Exception ex)
        {
            RadAjaxManager1.ResponseScripts.Add("alert('" + ex.Message + "');");
        }
    }

    protected void RadGrid1_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        this.RadGrid1.DataSource = WorkflowHelperForUI.getProceed(SystemPlat.CurrentUser.CurrentInstanceInfo.Userid);
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        string[] strs = size.Value.Split('|');
        if (strs.Length > 1)
        {
            RadGrid1.Width = int.Parse(strs[0]);
            RadGrid3.Width = int.Parse(strs[0]);
            RadGrid1.Height = (int.Parse(strs[1])) / 2;
            RadGrid3.Height = (int.Parse(strs[1])) / 2;
            int numb = ((int)RadGrid3.Height.Value - 100) / 22;
            RadGrid1.PageSize = numb;
            RadGrid3.PageSize = numb;
            if ((int)RadGrid1.Width.Value / RadGrid1.Columns.Count > 150)//宽度是否过宽
            {
                RadGrid1.HeaderStyle.Width = (int)RadGrid1.Width.Value / RadGrid1.Columns.Count;
            }
            if ((int)RadGrid3.Width.Value / RadGrid3.Columns.Count > 150)//宽度是否过宽
            {
                RadGrid3.HeaderStyle.Width = (int)RadGrid3.Width.Value / RadGrid3.Columns.Count;
            }
            RadGrid1.Rebind();
            RadGrid3.Rebind();
        }
    }
    protected void RadGrid3_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        this.RadGrid3.DataSource = WorkflowHelperForUI.getCompleteProceed(SystemPlat.CurrentUser.CurrentInstanceInfo.Userid);
    }
}
