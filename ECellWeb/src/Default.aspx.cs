/*
 * Builds the left-hand menu tree for the signed-in user, on first load only. The platform's
 * DefaultMenuMap is wrapped as a UserMenu and set as TreeHelper.Menu. TreeHelper then binds it to
 * RadTreeView1 with the user's current instance info. Postbacks keep the tree already bound.
 */
using System;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using Telerik.WebControls;

/// <summary>
/// 主页（登录后打开）：左边是当前用户的菜单树，所选页面在右边名为main的框架中打开，先打开待办事宜
/// </summary>
public partial class _Default : CellPage
{
    protected RadTreeView RadTreeView1;

    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // An existing TreeHelper is reused, so only its Menu is replaced.
            if (this.TreeHelper == null)
            {
                this.TreeHelper = new TreeHelper();
            }
            IComponent<MenuInfo> map = this.SystemPlat.DefaultMenuMap;
            this.TreeHelper.Menu = map == null ? null : new UserMenu(map);   // 没有任何菜单的人员：空树
            this.TreeHelper.BindData(RadTreeView1, this.SystemPlat.CurrentUser.CurrentInstanceInfo);
        }
    }

    /// <summary>
    /// 平台为当前用户构造的菜单（人员、组织、岗位、职级的菜单或系统菜单），作为TreeHelper读取的IMenu
    /// </summary>
    private class UserMenu : PELRILOR.SysManager.Menu
    {
        public UserMenu(IComponent<MenuInfo> map) { this.map = map; }
    }
}
