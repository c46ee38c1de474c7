/*
 * A CellPage whose load handler and typeRBL selection-change handler are both empty, so the page
 * adds no server-side behavior beyond what CellPage supplies.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;


public partial class RuntimeSetting : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void typeRBL_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
