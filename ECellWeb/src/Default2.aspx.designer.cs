// Controls of site/Default2.aspx (the designer file was not in the product's files).
public partial class Default2
{
    protected global::Telerik.WebControls.RadComboBox RadComboBox1;
    protected global::System.Web.UI.WebControls.Label Label1;
}
