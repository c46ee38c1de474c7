using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.Server.Configure;
using PELRILOR.SysManager;

public partial class OnLineUserMgr : System.Web.UI.Page
{
    //页面加载事件
    protected void Page_Load(object sender, EventArgs e)
    {
        if(!IsPostBack)
        {
            if(Session["UserID"] != null)
            {
                //绑定在线人员列表
                BindCurrentUser();
            }
        }
    }

    /// <summary>
    /// 绑定在线人员列表
    /// </summary>
    private void BindCurrentUser()
    {
        GVCurrentUser.DataSource = PELRILOR.SysManager.Onlines.OnlineUser;
        GVCurrentUser.DataBind();
    }

    #region 按钮事件
    /// <summary>
    /// 刷新按钮单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnRefresh_Click(object sender, EventArgs e)
    {
        BindCurrentUser();
    }


    /// <summary>
    /// 退出菜单按钮单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnExit_Click(object sender, EventArgs e)
    {
        Response.Write("<script>window.close();</script>");
    }


    /// <summary>
    /// 强制下线按钮单击事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnLogOut_Click(object sender, EventArgs e)
    {
        foreach (GridViewRow gvr in GVCurrentUser.Rows)
        {
            if (gvr.RowType == DataControlRowType.DataRow)
            {
                CheckBox cb = (CheckBox)gvr.Cells[0].FindControl("cboxSelect");
                if (cb.Checked)
                {
                    PELRILOR.SysManager.Onlines.Logout(gvr.Cells[2].Text, gvr.Cells[3].Text == "Browser"? ClientType.Browser:ClientType.WindowForm);
                }
            }
        }

        BindCurrentUser();
    }
    #endregion
}
