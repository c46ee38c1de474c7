/*
 * Lets the current user choose who handles the next step of a running workflow and how, then
 * assigns the work. First load fills the left tree with every person except "admin". It then reads
 * the current step's configuration and sets the manual-selection tab (0) and activity-type tab (1)
 * from its assignment and activity types. Two buttons move selected people between the left and
 * right trees. Submitting re-reads the configuration and applies the chosen activity type. It then
 * checks that somebody can receive the work and calls AssigneWork. Afterwards it either opens the
 * user's own next assignment or reports success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using PELRILOR.Factory;
using System.Linq;
using PELRILOR.Common;
using PELRILOR.Model;
using PELRILOR.Workflows;
using PELRILOR.Workflows.Messaging;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Workflows.Messaging.Messages;
using PELRILOR.BusinessPackage;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using Telerik.WebControls;
using System.Web.UI.HtmlControls;

public partial class WorkFlowOption : CellPage
{
    /// <summary>
    /// Becomes "1" only for new items when the second entry of the session rights list is true.
    /// </summary>
    public string cannewnext = "0";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            InitPage();
        }
    }

    private void InitPage()
    {
        IList<bool> rights = Session["rights"] as List<bool>;
        // rights needs at least two entries here, or indexing [1] throws.
        if (Request.QueryString["isNew"] == "1" && rights != null && rights[1])
            cannewnext = "1";
        //加载用户
        IList<PersonInfo> users = ((SysFactory)SystemFactory.Instance).CreatPerson().GetAll() as IList<PersonInfo>;
        foreach (PersonInfo person in users)
        {
            if (person.RealName != "admin")
            {
                TreeNode node = new TreeNode();
                node.Text = person.RealName;
                node.Value = person.Userid.ToString();
                TreeView1.Nodes.Add(node);
            }
        }

        // Without a wfId, only the people tree is filled and the tabs keep their markup state.
        if (Request.QueryString["wfId"] == null || Request.QueryString["wfId"] == string.Empty)
            return;

        Guid wfId = new Guid(Request.QueryString["wfId"]);

        Configure config = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(wfId);

        // Approve-from-start steps lose the second activity-type option.
        if(config.ConfigType == Configure.ConfigureType.ApproveFromStart)
        {
            RadioButtonList1.Items.RemoveAt(1);
        }
        ViewState["config"] = config;
        // Runtime assignment makes manual selection (tab 0) the active tab. Otherwise tab 1 is
        // active and tab 0 is hidden.
        if (config.ActivityScheme.AssignType == AssigneScheme.AssigneType.Runtime)
        {
            RadTabStrip1.Tabs[0].Visible = true;
            RadTabStrip1.Tabs[0].Selected = true;
            RadMultiPage1.SelectedIndex = 0;
        }
        else
        {
            RadTabStrip1.Tabs[0].Visible = false;
            RadTabStrip1.Tabs[1].Selected = true;
            RadMultiPage1.SelectedIndex = 1;
        }
        // Any activity type other than None overrides the choice above: tab 0 is forced visible
        // and selected, and tab 1 is hidden. For example, a Conference step with fixed assignment
        // still ends on tab 0.
        if (config.AcitvityType == Configure.ActivityType.None)
        {
            RadTabStrip1.Tabs[1].Visible = true;
        }
        else
        {
            RadTabStrip1.Tabs[0].Visible = true;
            RadTabStrip1.Tabs[0].Selected = true;
            RadTabStrip1.Tabs[1].Visible = false;
            RadMultiPage1.SelectedIndex = 0;
        }
    }
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
        // Manual selection is active but nobody has been picked, so a selection is required.
        if (TreeView2.Nodes.Count <= 0 && RadTabStrip1.Tabs[0].Selected )
        {
            AlertMsgByScriptManager("alert('请选择处理人！');",UpdatePanel1);
            return;
        }
        // The configuration is fetched again from the workflow service, not from ViewState, and
        // the user's choice is applied to this fresh copy.
        Configure config = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(new Guid(Request.QueryString["wfId"]));
        //判断活动类型
        if (RadTabStrip1.Tabs[1].Visible)
        {
            config.AcitvityType = (PELRILOR.Workflows.Configure.ActivityType)Enum.Parse(typeof(PELRILOR.Workflows.Configure.ActivityType), RadioButtonList1.SelectedValue);
        }
        // The assignees the configuration would produce on its own, used only for the
        // empty-selection check below.
        IList<UserActivityAssignments> asses = WorkflowHelper.UserWorkflowApp.getConfigeAssiges(new Guid(Request.QueryString["wfId"]), config, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), string.Empty,null);
                    
        //如果分配方式为用户组方式，且用户没有选人。如果此时用户组中没有用户，则提示管理员重新修改工作流
        if (TreeView2.Nodes.Count <= 0 && RadTabStrip1.Tabs[0].Selected )
        {
            
            // With no people picked and no configured assignees, nobody could receive the work, so
            // submission stops.
            if (asses == null || asses.Count <= 0)
            {

                AlertMsgByScriptManager("alert('当前步骤没有可分配的处理人，请重新修改组织结构或工作流！');",UpdatePanel1);
                return;
            }
        }

        // Right-tree node values carry user ids.
        string[] users = new string[TreeView2.Nodes.Count];
        for (int i = 0; i < users.Length; i++)
        {
            users[i] = TreeView2.Nodes[i].Value;
        }
        WorkItems senditem = null;
        // An optional work item left in session is passed along with the assignment.
        if (Session["workitem"] != null)
        {
            senditem = Session["workitem"] as WorkItems;
        }
        // An empty selection is passed as null rather than as an empty array.
        if (TreeView2.Nodes.Count <= 0)
        {
            users = null;
        }
        WorkflowHelper.UserWorkflowApp.AssigneWork(new Guid(Request.QueryString["wfId"]), config, string.Empty, this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString(), this.SystemPlat.Certificate.getSigneString(), users,senditem);
        string alert = "";
        // If the submitter holds an assignment in this workflow after assigning, the page opens it
        // through DoNext. Otherwise it confirms and goes back.
        UserActivityAssignments mine = WorkflowHelper.UserWorkflowApp.getUserAssingemnetsInWorkflows(new Guid(Request.QueryString["wfId"]), this.SystemPlat.CurrentUser.CurrentInstanceInfo.Userid.ToString());
        if (mine != null)
        {
            alert += "DoNext('&wfID=" + Request.QueryString["wfId"] + "&acID=" + mine.ActivityGuid + "&assignid=" + mine.AssigneID + "');";
        }
        else
        {
            alert += "alert('提交成功！');history.back();";
        }
        AlertMsgByScriptManager(alert, UpdatePanel1);     
      
        
    }
   
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Indexes of selected left-tree nodes are gathered first, then the nodes at those indexes
        // are added to the right tree.
        List<int> del = new List<int>();
        for (int i = 0; i < TreeView1.Nodes.Count; i++)
        {
            if (TreeView1.Nodes[i].Selected)
            {
                del.Add(i);
            }
        }
        for (int i = 0; i < del.Count; i++)
        {
            TreeView2.Nodes.Add(TreeView1.Nodes[del[i]]);
        }
    }

    protected void Button2_Click(object sender, EventArgs e)
    {
        // Same as Button1_Click in the opposite direction, from the right tree to the left.
        List<int> del = new List<int>();
        for (int i = 0; i < TreeView2.Nodes.Count; i++)
        {
            if (TreeView2.Nodes[i].Selected)
            {
                del.Add(i);
            }
        }
        for (int i = 0; i < del.Count; i++)
        {
            TreeView1.Nodes.Add(TreeView2.Nodes[del[i]]);
        }
    }

    
}
