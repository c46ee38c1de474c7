// Controls of site/Proceeding.aspx (the designer file was not in the product's files).
public partial class Proceeding
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.WebControls.RadGrid RadGrid1;
    protected global::Telerik.WebControls.RadGrid RadGrid3;
    protected global::System.Web.UI.WebControls.HiddenField size;
}
