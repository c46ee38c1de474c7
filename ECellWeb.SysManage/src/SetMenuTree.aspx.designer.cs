// Controls of site/SysManage/SetMenuTree.aspx (the designer file was not in the product's files).
namespace SysManage
{
public partial class SetMenuTree
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.WebControls.RadTreeView RadTreeView1;
    protected global::System.Web.UI.WebControls.DropDownList ddlPackage;
    protected global::System.Web.UI.WebControls.DropDownList ddlBill;
    protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
    protected global::System.Web.UI.WebControls.LinkButton lbtnDelete;
}
}
