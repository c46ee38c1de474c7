/*
 * Shows the current user's completed workflow items in a grid and resizes that grid from a
 * client-supplied "width|height" value. The grid pulls its rows from
 * WorkflowHelperForUI.getCompleteProceed whenever it needs data.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PELRILOR.Common;
using PELRILOR.Workflows;
using PELRILOR.Workflows.DataModel;
using Telerik.WebControls;

public partial class CompleteProceeding : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void Proceed_Click(object sender, EventArgs e)
    {
        
    }
    

    //查询按钮按下
    protected void btnSearch_Click(object sender, ImageClickEventArgs e)
    {
    }

    protected void RadGrid3_NeedDataSource(object source, GridNeedDataSourceEventArgs e)
    {
        RadGrid3.DataSource = WorkflowHelperForUI.getCompleteProceed(this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid);
    }

    protected void LinkButton1_Click(object sender, System.EventArgs e)
    {
        string[] size = this.size.Value.Split('|');
        // A value without a "|" leaves the grid unchanged. Non-numeric parts make Int32.Parse
        // throw.
        if (size.Length > 1)
        {
            this.RadGrid3.Width = Int32.Parse(size[0]);
            this.RadGrid3.Height = Int32.Parse(size[1]);
            // About 100 px are set aside for header and pager, and each row is taken as 22 px
            // high. For example, a height of 540 gives (540-100)/22 = 20 rows per page.
            int i = ((int)RadGrid3.Height.Value - 100) / 22;
            RadGrid3.PageSize = i;

            // Headers are widened only when each column would get more than 150 px. For example,
            // 900 px over 4 columns gives 225 px per header.
            if((int)this.RadGrid3.Width.Value/this.RadGrid3.Columns.Count>150)
                this.RadGrid3.HeaderStyle.Width=(int)this.RadGrid3.Width.Value/this.RadGrid3.Columns.Count;

            // Rebind raises NeedDataSource again, so the new page size takes effect at once.
            RadGrid3.Rebind();
           
        }
    }
}
