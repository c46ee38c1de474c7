// Controls of site/OnLineUserMgr.aspx (the designer file was not in the product's files).
public partial class OnLineUserMgr
{
    protected global::System.Web.UI.WebControls.GridView GVCurrentUser;
}
