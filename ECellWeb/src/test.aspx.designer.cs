// Controls of site/test.aspx (the designer file was not in the product's files).
public partial class test
{
    protected global::Telerik.WebControls.RadGrid RadGrid1;
    protected global::System.Web.UI.WebControls.HiddenField op;
    protected global::System.Web.UI.WebControls.HiddenField height;
    protected global::System.Web.UI.WebControls.HiddenField width;
}
