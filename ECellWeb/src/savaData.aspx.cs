using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;


public partial class savaData : System.Web.UI.Page
{
    /// <summary>
    /// Page_Load方法用于从客户端获取XMl，并保存到服务器
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void Page_Load(object sender, EventArgs e)
    {
        try
        {
            System.Xml.XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(Request.InputStream);
            string strXml = Server.HtmlDecode(xmldoc.DocumentElement.SelectSingleNode("Cell_Content").InnerText);

            string fid = xmldoc.DocumentElement.SelectSingleNode("Cell_id").InnerText;

            if (strXml.Length <= 0)
                return;
            IFormList fl = new FormList();
            fl.getInstance(new Guid(fid));

            fl.SetBaseDataTree(strXml, null, new Guid(fid));

            Response.Write("保存成功！");
        }
        catch (Exception ex)
        {
            Response.Write(ex.Message);
        }
        finally
        {
            Request.InputStream.Close();
            Response.End();
        }
    }
}
