// Controls of site/message.aspx (the designer file was not in the product's files).
public partial class message
{
    protected global::System.Web.UI.WebControls.Repeater Repeater1;
}
