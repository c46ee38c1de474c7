// Controls of site/PersonForGrop.aspx (the designer file was not in the product's files).
public partial class PersonForGrop
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.WebControls.RadComboBox DropDownList1;
    protected global::Telerik.WebControls.RadTreeView RadTreeView3;
    protected global::Telerik.WebControls.RadTreeView RadTreeView4;
    protected global::Telerik.WebControls.RadTreeView RadTreeView5;
    protected global::System.Web.UI.WebControls.ListBox ListBox1;
    protected global::System.Web.UI.WebControls.ListBox ListBox2;
    protected global::System.Web.UI.WebControls.ListBox ListBox3;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl addperson;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl updateperson;
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl VAdd;
    protected global::System.Web.UI.WebControls.Button btnSubmit;
    protected global::System.Web.UI.WebControls.Button btnCancel;
}
