using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.WebControls;
using PELRILOR.BusinessPackage;

public partial class Default2 : System.Web.UI.Page
{
 
    protected void Page_Load(object sender, EventArgs e)
    {
    }
 


    protected void RadTreeView1_NodeExpand(object o, RadTreeNodeEventArgs e)
    {
        RadComboBox1.OpenDropDownOnLoad = true;
    }


    protected void RadTreeView1_NodeCollapse(object o, RadTreeNodeEventArgs e)
    {
        RadComboBox1.OpenDropDownOnLoad = true;
    }



    protected void RadTreeView1_NodeClick(object o, RadTreeNodeEventArgs e)
    {
        RadTreeView View = (RadTreeView)RadComboBox1.SelectedItem.FindControl("RadTreeView1");

        RadComboBox1.SelectedItem.Text = View.SelectedNode.Text;
        RadComboBox1.SelectedItem.Value = View.SelectedNode.Value;


        RadComboBox1.OpenDropDownOnLoad = false;
        Label1.Text = RadComboBox1.SelectedItem.Text + "|" + RadComboBox1.SelectedItem.Value;
    }
}
