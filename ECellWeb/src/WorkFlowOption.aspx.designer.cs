// Controls of site/WorkFlowOption.aspx (the designer file was not in the product's files).
public partial class WorkFlowOption
{
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
    protected global::Telerik.WebControls.RadTabStrip RadTabStrip1;
    protected global::Telerik.WebControls.RadMultiPage RadMultiPage1;
    protected global::System.Web.UI.WebControls.TreeView TreeView1;
    protected global::System.Web.UI.WebControls.TreeView TreeView2;
    protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonList1;
}
