// Controls of site/Report.aspx (the designer file was not in the product's files).
public partial class Report
{
    protected global::Telerik.WebControls.RadMenu RadMenu1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;
    protected global::System.Web.UI.WebControls.Label Label1;
    protected global::System.Web.UI.WebControls.Button btnSearch;
}
