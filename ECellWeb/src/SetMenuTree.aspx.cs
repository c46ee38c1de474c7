/*
 * Lets the signed-in user choose how the menu tree is displayed, with a preview image for the
 * choice. On first load the drop-down is set to the current instance's MenuShowType. The selected
 * value picks the image, both on first load and whenever the selection changes. Saving stores the
 * choice through PersonHelper, updates the in-memory instance value and shows an alert through
 * UpdatePanel1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.SysManager.Imp;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;

public partial class SetMenuTree : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            this.DropDownList1.SelectedIndex = 0;
            // The stored MenuShowType must match one of the list's item values, or assigning
            // SelectedValue fails.
            this.DropDownList1.SelectedValue = this.SystemPlat.CurrentUser.CurrentInstanceInfo.MenuShowType.ToString();
            this.InitImg();
        }
    }

    private void InitImg() {
        // The image file name is built from the selected value: a value of "2" gives
        // style/default/images/TreeShowType2.bmp.
        this.Image1.ImageUrl = "style/default/images/TreeShowType" + this.DropDownList1.SelectedValue + ".bmp";
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        this.InitImg();
    }
    protected void BtnSave_Click(object sender, EventArgs e)
    {
        PersonHelper.ChangeMenuShowType(this.SystemPlat.CurrentUser.CurrentInstanceInfo, this.DropDownList1.SelectedValue);
        // The instance held by SystemPlat is updated as well, so it matches the saved value; the
        // item values must parse as short.
        this.SystemPlat.CurrentUser.CurrentInstanceInfo.MenuShowType = short.Parse(this.DropDownList1.SelectedValue);
        ScriptManager.RegisterClientScriptBlock(this.UpdatePanel1,this.GetType(),"","alert('保存成功！')",true);
    }
}
