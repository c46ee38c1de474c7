using System;
using System.Web.UI;

public partial class Default3 : Page {

    protected void Page_Load(object sender, EventArgs e) {
       
    }
}
