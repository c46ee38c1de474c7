// Controls of site/ViewProceeding.aspx (the designer file was not in the product's files).
public partial class ViewProceeding
{
    protected global::System.Web.UI.WebControls.TextBox TextBox1;
    protected global::System.Web.UI.WebControls.HiddenField partid;
}
