// Controls of site/ImportInWizard.aspx (the designer file was not in the product's files).
public partial class ImportInWizard
{
    protected global::System.Web.UI.WebControls.HiddenField str1;
    protected global::System.Web.UI.WebControls.HiddenField str2;
    protected global::System.Web.UI.WebControls.HiddenField str3;
    protected global::System.Web.UI.WebControls.HiddenField str4;
    protected global::System.Web.UI.WebControls.HiddenField str5;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField2;
    protected global::System.Web.UI.WebControls.HiddenField HiddenField3;
    protected global::System.Web.UI.WebControls.HiddenField varnames;
    protected global::System.Web.UI.WebControls.HiddenField vartypes;
}
