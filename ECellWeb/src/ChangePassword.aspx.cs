/*
 * Lets the signed-in user change their password: once the comparison validator passes, the old and
 * new passwords both go through SecurityUtil.MD5Encrypt and then to the current user's
 * ChangePassword, and a browser alert reports the outcome.
 */
using System;
using PELRILOR.Common;

public partial class ChangePassword : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void btnOk_Click(object sender, EventArgs e)
    {
        if (CompareValidator1.IsValid)
        {
            
            if (this.SystemPlat.CurrentUser.ChangePassword(this.SystemPlat.CurrentUser.CurrentInstanceInfo.UserLogin, SecurityUtil.MD5Encrypt(txtSrcPwd.Text), SecurityUtil.MD5Encrypt(txtPwd.Text)))
            {
                // A fresh Guid key makes every alert a distinct startup script, so it is not
                // dropped as a duplicate registration.
                Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('修改成功！');</script>");
            }
            else
                Page.RegisterStartupScript(Guid.NewGuid().ToString(), "<script>alert('修改失败！');</script>");
        }
    }
}
