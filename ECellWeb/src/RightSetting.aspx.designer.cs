// Controls of site/RightSetting.aspx (the designer file was not in the product's files).
public partial class RightSettingPage
{
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.FormView FormView1;
}
