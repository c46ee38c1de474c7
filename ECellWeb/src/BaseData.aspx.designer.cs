// Controls of site/BaseData.aspx (the designer file was not in the product's files).
public partial class BaseData
{
    protected global::Telerik.WebControls.RadAjaxManager RadAjaxManager1;
    protected global::Telerik.WebControls.RadMenu RadMenu1;
    protected global::Telerik.WebControls.RadTreeView RadTreeView1;
}
