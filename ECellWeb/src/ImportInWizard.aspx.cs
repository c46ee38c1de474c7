using System;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;

public partial class ImportInWizard :CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!this.IsPostBack)
        {

        }
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        IFormList fl = new FormList();
        string data = string.Empty;
        if (!string.IsNullOrEmpty(str1.Value) && string.IsNullOrEmpty(str2.Value))
        {
            data = str1.Value.Replace("\r\n", "\n").TrimEnd(new char[] {'\n'});
        }
        else if (!string.IsNullOrEmpty(str2.Value) && string.IsNullOrEmpty(str3.Value))
        {
            data = (str1.Value + str2.Value).Replace("\r\n", "\n").TrimEnd(new char[] { '\n' });
        }
        else if (!string.IsNullOrEmpty(str3.Value) && string.IsNullOrEmpty(str4.Value))
        {
            data = (str1.Value + str2.Value + str3.Value).Replace("\r\n", "\n").TrimEnd(new char[] { '\n' });
        }
        else if (!string.IsNullOrEmpty(str4.Value) && string.IsNullOrEmpty(str5.Value))
        {
            data = (str1.Value + str2.Value + str3.Value + str4.Value).Replace("\r\n", "\n").TrimEnd(new char[] { '\n' });
        }
        else if (!string.IsNullOrEmpty(str5.Value))
        {
            string temp = (str1.Value + str2.Value + str3.Value + str4.Value + str5.Value).Replace("\r\n", "\n");
            data = temp.TrimEnd(new char[] { '\n' }); 
        }

        string nos = HiddenField2.Value.TrimEnd(new char[] { '\t' });

        string[] Rows = data.Split('\n');
        string[] Barcodes = nos.Split('\t');

        string varnamesStr = varnames.Value.Replace("\r\n", "\n").TrimEnd(new char[] { '\n' });
        string[] varnameArry = varnamesStr.Split('\n');
        string vartypesStr = vartypes.Value.Replace("\r\n", "\n").TrimEnd(new char[] { '\n' });
        string[] vartypeArry = vartypesStr.Split('\n');
        //验证数据
        if (data.Length <= 0)
        {
            Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script type=\"text/javascript\" language=\"javascript\">alert('没有数据导入，导入失败!');</script>");
            return;
        }


        for (int i = 0; i < Rows.Length; i++)
        {
            StringBuilder rowstr = new StringBuilder();

            rowstr.Append("<?xml version=\"1.0\" encoding=\"UTF-16\" ?>");
            rowstr.Append("<document>");

            string[] rowdata = Rows[i].Split('\t');

            for (int j = 0; j < varnameArry.Length; j++)
            {
                //判断数据类型
                if (vartypeArry[j] == "2" && rowdata.Length > 1)
                {
                    rowstr.Append("<singlenode id='" + varnameArry[j] + "' value='" + rowdata[j].Split('|')[0].Trim() + "' type='" + vartypeArry[j] + "' file='" + rowdata[j].Split('|')[1] + "' />");
                }
                else
                {
                    rowstr.Append("<singlenode id='" + varnameArry[j] + "' value='" + rowdata[j].Split('|')[0].Trim() + "' type='" + vartypeArry[j] + "' />");
                }
            }
            rowstr.Append("</document>");

            if (rowstr.Length > 0)
            {
                fl.SetBillXML(new Guid(HiddenField3.Value), rowstr.ToString(), Barcodes[i], this.SystemPlat);
            }
        }

        Page.RegisterStartupScript(System.Guid.NewGuid().ToString(), "<script type=\"text/javascript\" language=\"javascript\">GetRadWindow().Close();GetRadWindow().BrowserWindow.importinafter();</script>");

    }
}
