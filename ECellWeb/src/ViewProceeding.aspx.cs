/*
 * Displays a workflow's designed diagram for one form and bill and highlights the step the bill
 * has reached. It also describes any step the user clicks. On first load, the design XML and the
 * latest tracked activity and state names go to client script. When the client posts a step name
 * back, a text summary is built from that step's tracking records. If there are none, the summary
 * comes from the step's design configuration instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELRILOR.Model;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PELRILOR.Common;
using PELRILOR.Workflows;
using PELRILOR.Workflows.DataModel;
using PELRILOR.BusinessPackage;

public partial class ViewProceeding : CellPage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            loadproc();
            
        }
    }
    private void loadproc()
    {
        string formid = Request.QueryString["formID"];

        // formID must be a GUID string, otherwise the Guid constructor throws.
        string xml = WorkflowHelper.Designer.GetWorkflowDesignes(new Guid(formid));

        UserActivityWorkItemTracking workItemTrack = null;
        workItemTrack = WorkflowHelper.UserWorkflowApp.GetWorkItemLastTrack(formid, Request.QueryString["bID"]);
        string s = string.Empty;
        // A bill with no tracking yet registers no script, so no diagram is opened.
        if (workItemTrack == null)
        {
            return;
        }
        
        // The activity name is cut at its last underscore, but only when an underscore appears
        // after the first character. For example, "Check_A_2" plus state "Review" gives
        // "Check_A|Review|".
        if (workItemTrack.ActivityName.IndexOf("_") > 0)
        {
            s = s + workItemTrack.ActivityName.Substring(0, workItemTrack.ActivityName.LastIndexOf("_")) + "|";
        }
        s = s + workItemTrack.StateName + "|";
        //换行替换掉
        xml = xml.Replace("\\", "\\\\").Replace("'", "\\'");
        // Line breaks are removed because a script string literal cannot span lines.
        xml = xml.Replace("\r\n", "");
        Page.RegisterStartupScript("", "<script>window.onload= function(){xml='" + xml + "'; openfile();partname='" + s + "';setpartcolor();}</script>");
    }

    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        string formid = Request.QueryString["formID"];

        IList<UserActivityWorkItemTracking> pathlist = new List<UserActivityWorkItemTracking>();
        
        pathlist = WorkflowHelper.UserWorkflowApp.GetWorkItemTracks(formid, Request.QueryString["bID"]);

        
        string partname = partid.Value;
        string label = string.Empty;
        bool mark = false;
        string applyname = string.Empty;
        // The applicant name is taken from the first tracking record and reused by the fallback
        // below.
        foreach (UserActivityWorkItemTracking t in pathlist)
        {
            if (applyname == string.Empty)
            {
                applyname = t.ApplyUserName;
            }
            // Every record for the chosen state adds a block, so a step visited several times is
            // listed several times.
            if (t.StateName == partname)
            {
                mark = true;
                label = label + "动作名称：" + t.CauseName + "\n";
                label = label + "活动处理方式：" + GetTypeName(SerializerUtil.ObjectDeserialize<Configure>(t.Config.ToArray()).AcitvityType.ToString()) + "\n";
                label = label + "被分配人：" + string.Concat((t.AssignedUserNames ?? new List<string>()).ToArray()) + "\n"; // 开始步骤(申请)的跟踪没有被分配人
                label = label + "申请人：" + t.ApplyUserName + "\n";
                label = label + "分配时间：" + t.AssignedAt + "\n";
                label = label + "最后处理时限：" + t.LimitAt + "\n";
            }
        }
        // The chosen step has never been tracked, so its description comes from the design
        // configuration whose ActivityName matches.
        if (!mark)
        {
            //获取当前节点信息
            IList<WorkflowConfigers> cs = WorkflowHelper.Designer.getWorkflowConfigures(new Guid(formid));
            foreach (WorkflowConfigers c in cs)
            {
                if (c.ActivityName == partname)
                {
                    Configure cc=SerializerUtil.ObjectDeserialize<Configure>(c.Configure.ToArray());
                    label = label + "动作名称：" + cc.Name + "\r";
                    label = label + "活动处理方式：" + GetTypeName(cc.AcitvityType.ToString()) + "\n";
                    label += "被分配人：未指定\r";
                    // The applicant is known only when the bill already has tracking records.
                    if (applyname == string.Empty)
                    {
                        label += "申请人：未指定\n";
                    }
                    else
                    {
                        label = label + "申请人：" + applyname + "\n";

                    }
                    label += "分配时间：未分配\r";
                    label += "最后处理时限：未指定\n";
                }
            }
        }

        TextBox1.Text = label;

    }

    /// <summary>
    /// Maps an activity type name to its display label. Unknown names get the same label as None.
    /// </summary>
    private string GetTypeName(string type)
    {
        switch (type)
        {
            case "None": return "未指定";
            case "LeadUp": return "抢先";
            case "Conference": return "会签";
            case "Subsequent": return "并发";
            default: return "未指定";
        }
    }
}
