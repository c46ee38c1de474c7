// Controls of site/SetMenuTree.aspx (the designer file was not in the product's files).
public partial class SetMenuTree
{
    protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
    protected global::System.Web.UI.WebControls.Image Image1;
    protected global::System.Web.UI.UpdatePanel UpdatePanel1;
}
