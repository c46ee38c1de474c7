// Controls of site/CompleteProceeding.aspx (the designer file was not in the product's files).
public partial class CompleteProceeding
{
    protected global::Telerik.WebControls.RadGrid RadGrid3;
    protected global::System.Web.UI.WebControls.HiddenField size;
}
