// Controls of site/SeniorSearch.aspx (the designer file was not in the product's files).
public partial class SeniorSearch
{
    protected global::System.Web.UI.WebControls.DropDownList drpfield;
    protected global::System.Web.UI.WebControls.DropDownList drpop;
    protected global::System.Web.UI.HtmlControls.HtmlTable stb;
    protected global::System.Web.UI.WebControls.HiddenField filters;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
