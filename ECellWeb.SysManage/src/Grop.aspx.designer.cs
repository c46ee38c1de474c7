// Controls of site/Grop.aspx (the designer file was not in the product's files).
public partial class Grop
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::System.Web.UI.WebControls.Button btnNew;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField2;
    protected global::Telerik.WebControls.RadTreeView RadTreeView1;
    protected global::System.Web.UI.WebControls.GridView GridView1;
}
