// Controls of site/ViewBill.aspx (the designer file was not in the product's files).
public partial class ViewBill
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
}
