// Controls of site/ChangePassword.aspx (the designer file was not in the product's files).
public partial class ChangePassword
{
    protected global::System.Web.UI.WebControls.CompareValidator CompareValidator1;
    protected global::System.Web.UI.WebControls.TextBox txtSrcPwd;
    protected global::System.Web.UI.WebControls.TextBox txtPwd;
}
