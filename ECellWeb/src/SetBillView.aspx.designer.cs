// Controls of site/SetBillView.aspx (the designer file was not in the product's files).
public partial class SetBillView
{
    protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
}
