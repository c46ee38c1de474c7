// Controls of site/login.aspx (the designer file was not in the product's files).
public partial class Login
{
    protected global::System.Web.UI.WebControls.Label lblversion;
    protected global::System.Web.UI.WebControls.TextBox txtName;
    protected global::System.Web.UI.WebControls.TextBox txtPassword;
}
