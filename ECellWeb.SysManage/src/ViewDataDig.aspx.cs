/*
 * Declares a CellPage-derived page whose load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

public partial class ViewDataDig : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
