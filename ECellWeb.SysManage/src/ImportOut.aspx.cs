/*
 * A page whose Page_Load is empty, so it adds no server-side logic of its own.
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

public partial class ImportOut : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {



    }
}
