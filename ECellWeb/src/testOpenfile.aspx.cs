/*
 * Streams cell-file bytes straight to the browser. With op=opentpl it returns the fixed template
 * files/searchRule.cll. Otherwise it builds either a report (type=1, filtered by any search rules
 * in session) or a form for the given form id and bill id. Forms use workflow cell rights, log the
 * opening, and store the bill's record XML in session.
 */
using System;
using System.Web;
using System.IO;
using PELRILOR.Model;
using PELRILOR.Common;
using PELRILOR.BusinessPackage;
using PELRILOR.BusinessPackage.Imp;

public partial class testOpenfile : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
        
        if(Request.QueryString["op"]=="opentpl")
        {
            FileStream fs = new FileStream(Server.MapPath(@"files/searchRule.cll"), FileMode.Open, FileAccess.Read, FileShare.Read);
            // The whole template is read into a single buffer sized to the file length.
            byte[] sb = new byte[fs.Length];
            fs.Read(sb, 0, sb.Length);
            Response.Clear();
            Response.Clear();
            Response.BinaryWrite(sb);
            // Response.End stops the request here, so no page markup follows the bytes.
            Response.End();
            return;
        }
        IFormList il = new FormList();
        Guid formid = new Guid(Request.QueryString["id"]);
        String billid = Request.QueryString["Bid"];
        Byte[] binary=null;
        if (Request.QueryString["type"] == "1")
        {
            // Search rules apply only when the list is non-empty. They are cleared afterwards so
            // they affect this one report only.
            if (Session["searchRule"] != null && ((System.Collections.Generic.List<PELRILOR.Model.ReportFilterValueInfo>)Session["searchRule"]).Count > 0)
            {
                binary = il.GetReportCellBinary(formid, (System.Collections.Generic.List<PELRILOR.Model.ReportFilterValueInfo>)Session["searchRule"], SystemPlat);
            }
            else
            {
                binary = il.GetReportCellBinary(formid, null, SystemPlat);
            }
            Session["searchRule"] = null;
        }
        else
        {
            System.Collections.Generic.List<CellRight> Cellright;
            //工作流
            Session["bill"] = null;
            // Without a workflow id, cell rights come from the form's first workflow step.
            if (Request.QueryString["wfID"] == null || Request.QueryString["wfID"] == String.Empty)
            {
                Cellright = WorkflowHelperForUI.GetFirstConfig(formid);
                if (Cellright != null)
                {
                    binary = il.GetCellBinary(formid, billid, Cellright, SystemPlat);
                }
                else
                {
                    binary = il.GetCellBinary(formid, billid, null, SystemPlat);
                }
            }
            else
            {
                
                // A new bill in a workflow uses first-step rights. An existing bill uses the
                // rights of the given wfID.
                if (billid == null || billid == String.Empty)
                {
                    binary = il.GetCellBinary(formid, billid, WorkflowHelperForUI.GetFirstConfig(formid), SystemPlat);

                }
                else
                {
                    binary = il.GetCellBinary(formid, billid, WorkflowHelperForUI.GetConfig(formid, Request.QueryString["wfID"]), SystemPlat);
                }
            }
            // Loads the form's details for its name in the log entry.
            FormListInfo forminfo = new FormList().getInstance(formid);
			SystemPlat.OperateLog.Info("运行端-表单-打开", "打开表单" + forminfo.FormName + "成功！");
            //读数据
            if (billid != null && billid.Length>0)
                Session["bill"] = il.GetFormRecordXml(formid, new Guid(billid));
        }
        // When no bytes were produced, nothing is written and the page renders normally.
        if (binary != null)
        {
            Page.Response.Clear();
            Page.Response.BinaryWrite(binary);
            Page.Response.End();
        }
    }
}
