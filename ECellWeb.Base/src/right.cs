/*
 * Provides helpers for a web app: a timer that appends timed descriptions to a text log, a helper
 * that saves a person's menu display setting, and a workflow helper for the UI. The workflow
 * helper turns assignment and tracking lists from WorkflowHelper.UserWorkflowApp into DataTables
 * for data-bound pages. getCompleteProceed calls the tracking-based cancel overload on each row to
 * fill its iscancel column. GetFirstConfig and GetConfig return a node's OperateRight list only
 * after hasWorkflow confirms that the form has a workflow. The timer keeps one description and one
 * Stopwatch, so Start and End must alternate for each measurement.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.SessionState;
using PELRILOR.Common;
using PELRILOR.Workflows;
using PELRILOR.Workflows.DataModel;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.IO;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager;
using PELRILOR.Factory;
using PELRILOR.Common.Exceptions;


public class right
{
    public right()
    {
    }


}
public class CapabilityTestWatch
{
    /// <summary>
    /// Holds the description given to the latest Start, and End logs it, so calling Start twice
    /// before End keeps only the second description.
    /// </summary>
    private string strDescriptionText;
    /// <summary>
    /// Start and End share this stopwatch, and End resets it after logging so the next Start counts
    /// from zero instead of adding to the previous interval.
    /// </summary>
    Stopwatch watch = new Stopwatch();
    /// <summary>
    /// Both WriteLogFile and WriteSeperater append to this one fixed file, and File.AppendAllText
    /// creates the file when it does not exist.
    /// </summary>
    private string strLogFileName = @"E:\ECell\Projects\ECell\ECellWeb\log\CapabilityTestReport.txt";

    public CapabilityTestWatch()
    {
    }

    public void Start(string strDescriptionText)
    {
        this.strDescriptionText = strDescriptionText;
        // Stopwatch.Start resumes from the current elapsed time, so this counts from zero only
        // because End called Reset.
        watch.Start();
    }

    public void End()
    {
        watch.Stop();
        // The log is written after Stop and before Reset because WriteLogFile reads
        // ElapsedMilliseconds, and a Reset first would always log 0.
        WriteLogFile();
        watch.Reset();
    }

    private void WriteLogFile()
    {
        try
        {
            //将字符串追加到文件末尾。 如果目标文件不存在，则创建该文件。 
            string strElapsedMilliseconds = watch.ElapsedMilliseconds + " 毫秒.\r\n";
            // No separator is inserted, so a description "Load form " and 125 ms give "Load form
            // 125 毫秒.\r\n", and the description must carry its own spacing.
            string strWriteText = strDescriptionText + strElapsedMilliseconds;
            File.AppendAllText(strLogFileName, strWriteText, Encoding.UTF8);
        }
        catch (Exception ex)
        {
            // Any I/O error is rethrown as a plain Exception that carries only the original
            // message, so the original exception type and stack trace are not attached.
            throw new Exception("写日志文件出错! 详细信息: " + ex.Message);
        }

    }

    /// <summary>
    /// 写分割线
    /// </summary>
    public void WriteSeperater()
    {
        try
        {
            //将字符串追加到文件末尾。 如果目标文件不存在，则创建该文件。 
            string strWriteText = "------------------------------------------------------------\r\n";
            // Appends a dashed line with no timing, used to separate groups of timed entries in
            // the same file.
            File.AppendAllText(strLogFileName, strWriteText, Encoding.UTF8);
        }
        catch (Exception ex)
        {
            throw new Exception("写日志文件出错! 详细信息: " + ex.Message);
        }

    }
}
public class PersonHelper
{
    public PersonHelper()
    { }
    /// <summary>
    /// 改变个人菜单展示方式
    /// </summary>
    /// <param name="personinfo"></param>
    /// <param name="menushowtype"></param>
    public static void ChangeMenuShowType(PELRILOR.SysManager.Model.PersonInfo personinfo, string menushowtype)
    {
        
        // A null person is ignored and nothing is saved.
        if (personinfo != null)
        {
            IPerson iperson = (IPerson)((SysFactory)SystemFactory.Instance).CreatPerson(personinfo.Userid);
            short sh;
            // Text that is not a number or is out of the short range, such as "abc" or "40000",
            // fails TryParse and nothing is updated, while "2" sets MenuShowType to 2 and saves
            // the whole PersonInfo.
            if (short.TryParse(menushowtype, out sh))
            {
                // The caller's object is changed before Update runs, so it holds the new value
                // even if Update then throws.
                personinfo.MenuShowType = sh;
                ((ISingleEdit<PELRILOR.SysManager.Model.PersonInfo>)iperson).Update(personinfo);
            }

        }

    }
    
}


public class upload
{
    public void saveupload(System.Web.HttpApplication sender)
    {

     }
    public upload()
    {
    }
}
/// <summary>
/// 流程执行的界面访问帮助类
/// </summary>
/// 
[System.ComponentModel.DataObject]
public class WorkflowHelperForUI
{
    /// <summary>
    /// 流程执行的界面访问帮助类
    /// </summary>
    public WorkflowHelperForUI()
    {
    }

    /// <summary>
    /// 根据用户id获取用户待办
    /// </summary>
    /// <param name="userId">用户id</param>
    /// <returns></returns>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public static DataTable getProceed(Guid userId)
    {
        // The user id is passed as a string, and the table gets one row per assignment in the
        // order the list returns them.
        IList<UserActivityAssignments> everyworks = WorkflowHelper.UserWorkflowApp.GetUsersAssingemnets(userId.ToString());
        DataTable proceed = new DataTable();
        // These column names and types are what bound pages read: AssignedAt is a DateTime, while
        // LimitAt is kept as a string.
        proceed.Columns.Add("WorkRealName", typeof(string));
        proceed.Columns.Add("CauseName", typeof(string));
        proceed.Columns.Add("AssignedAt", typeof(DateTime));
        proceed.Columns.Add("LimitAt", typeof(string));
        proceed.Columns.Add("ApplyUserName", typeof(string));
        proceed.Columns.Add("LastDoworkUserName", typeof(string));
        proceed.Columns.Add("Worktype", typeof(string));
        proceed.Columns.Add("WorkName", typeof(string));
        proceed.Columns.Add("WorkflowGuid", typeof(Guid));
        proceed.Columns.Add("ActivityGuid", typeof(Guid));
        proceed.Columns.Add("AssigneID", typeof(Guid));
        proceed.Columns.Add("DoWorkType", typeof(string));

        foreach (var item in everyworks)
        {
            DataRow row = proceed.NewRow();
            row["WorkRealName"] = item.WorkRealName;
            row["CauseName"] = item.CauseName;
            row["AssignedAt"] = item.AssignedAt;
            row["LimitAt"] = item.LimitAt;
            row["ApplyUserName"] = item.ApplyUserName;
            row["LastDoworkUserName"] = item.LastDoworkUserName;
            row["Worktype"] = item.Worktype;//业务表单类型
            row["WorkName"] = item.WorkName;
            row["WorkflowGuid"] = item.WorkflowGuid;
            row["ActivityGuid"] = item.ActivityGuid;
            row["AssigneID"] = item.AssigneID;
            row["DoWorkType"] = item.DoworkType;  //已经做的类型
            proceed.Rows.Add(row);
        }
        return proceed;
    }
    /// <summary>
    /// 根据用户id获取用户已办
    /// </summary>
    /// <param name="userId">用户id</param>
    /// <returns></returns>
    [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select)]
    public static DataTable getCompleteProceed(Guid userId)
    {
        // Fetches the user's tracking entries with the two extra arguments left null.
        IList<UserActivityWorkItemTracking> userdone = WorkflowHelper.UserWorkflowApp.getUnendingUserDone(userId.ToString(), null, null);
        DataTable everyWorkHistory = new DataTable();
        everyWorkHistory.Columns.Add("WorkRealName", typeof(string));//标题
        everyWorkHistory.Columns.Add("CauseName", typeof(string));//描述
        everyWorkHistory.Columns.Add("AssignedAt", typeof(DateTime));//下发时间
        everyWorkHistory.Columns.Add("LimitAt", typeof(string));//期限
        everyWorkHistory.Columns.Add("ApplyUserName", typeof(string));//申请人
        everyWorkHistory.Columns.Add("LastDoworkUserName", typeof(string));//经办人
        everyWorkHistory.Columns.Add("ActivityGuid", typeof(Guid));
        // Unlike getProceed, Worktype and WorkName are Guid columns here, so the values assigned
        // below must convert to Guid.
        everyWorkHistory.Columns.Add("Worktype", typeof(Guid));
        everyWorkHistory.Columns.Add("WorkName", typeof(Guid));
        everyWorkHistory.Columns.Add("WorkflowGuid", typeof(Guid));
        everyWorkHistory.Columns.Add("iscancel", typeof(bool));

        foreach (var item in userdone)
        {
            // Each tracking entry has its tracked work items fetched, and only the first one
            // supplies the title, type and name.
            var workarray = WorkflowHelper.UserWorkflowApp.GetTrackWorks(item.TrackId);
            WorkItemsTracking workarrayty = workarray.FirstOrDefault();
            DataRow row = everyWorkHistory.NewRow();
            row["WorkRealName"] = workarrayty.WorkRealName;
            row["CauseName"] = item.CauseName;
            // AssignedAt is filled from TrackedAt, so in this table it shows when the step was
            // tracked.
            row["AssignedAt"] = item.TrackedAt;
            row["LimitAt"] = item.LimitAt;
            row["ApplyUserName"] = item.ApplyUserName;
            row["LastDoworkUserName"] = item.LastDoworkUserName;
            row["ActivityGuid"] = item.ActivityGuid;
            row["Worktype"] = workarrayty.Worktype;
            row["WorkName"] = workarrayty.WorkName;
            row["WorkflowGuid"] = item.WorkflowGuid;
            // Each row's cancel flag is computed from its own tracking entry and the same user id.
            row["iscancel"] = cancel(item,userId.ToString());
            everyWorkHistory.Rows.Add(row);
        }
        return everyWorkHistory;
    }
    /// <summary>
    /// Checks run in order, and the first false returns. For an "Applying" event, the result is
    /// false when the user is the applyer. Next, it is false unless Auditor and AssigningUser are
    /// non-empty and CompleteAt is set. Last, it is whether the workflow is enabled.
    /// </summary>
    public static bool cancel(UserActivityWorkItemTracking track,string userId)
    {
        bool cancel = true;
        if (track.EventName == "Applying")
        {
            cancel = userId!=track.Applyer;
        }
        if (!cancel)
        {
            return cancel;
        }
        // Overwrites the earlier value, which at this point can only be true.
        cancel  = !string.IsNullOrEmpty(track.Auditor)&&!string.IsNullOrEmpty(track.AssigningUser)&&track.CompleteAt !=null;
        if (!cancel)
        {
            return cancel;
        }
        cancel = WorkflowHelper.IsEnable(track.WorkflowGuid);
        
        return cancel;
    }
    /// <summary>
    /// For "Applying" this overload goes on only when userid equals curuser, the reverse of the
    /// tracking overload, which stops when the user is the applyer.
    /// </summary>
    public static bool cancel(Guid workflowid, string userid,string curuser,string events)
    {
        bool cancel = false;
        if (events == "Applying")
        {
            cancel = userid==curuser;
            if (!cancel)
            {
                return cancel;
            }
        }
        // Reached only when the event is not "Applying" or the users match; the returned value
        // then depends on whether the workflow is enabled.
        cancel = WorkflowHelper.IsEnable(workflowid);
        return cancel;
    }
    /// <summary>
    /// 负责改变各个业务表中的状态值
    /// </summary>
    /// <param name="formId">业务表单id</param>
    /// <param name="userId">操作用户id</param>
    /// <param name="dataId">业务表id</param>
    public static void ApplyActive(string formId, string userId, string dataId)
    {
    }

    /// <summary>
    /// 获取当前工作流第一个节点的配置
    /// </summary>
    /// <param name="formId">表单id</param>
    /// <returns></returns>
    public static List<CellRight> GetFirstConfig(Guid formId)
    {
        //查看是否有工作流
        bool hasworkflow = WorkflowHelper.Designer.hasWorkflow(formId);
        if (!hasworkflow)
        {
            // A null result means the form has no workflow, which is different from a
            // configuration with an empty rights list.
            return null;
        }
        else
        {
            Configure configure = WorkflowHelper.Designer.getFirstConfiguer(formId);
            if (configure == null)
            {
                // A form that has a workflow but no first-node configuration throws here, while
                // GetConfig returns null in the matching case.
                throw new ErrorException("配置信息不能为空，请检查流程配置是否正确");
            }
            return configure.OperateRight;
        }
    }
    
    /// <summary>
    /// 获取工作流当前节点的配置
    /// </summary>
    /// <param name="formId">表单id</param>
    /// <param name="wfid">工作流id</param>
    /// <returns></returns>
    public static List<CellRight> GetConfig(Guid formId, string wfid)
    {
        //查看是否有工作流
        bool hasworkflow = WorkflowHelper.Designer.hasWorkflow(formId);
        if (!hasworkflow)
        {
            return null;
        }
        else
        {
            // new Guid throws FormatException when wfid is not GUID text and ArgumentNullException
            // when it is null.
            Configure configure = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(new Guid(wfid)); ;
            if (configure == null)
            {
                // Returns null both when there is no workflow and when there is no current-state
                // configuration, so callers cannot tell these cases apart.
                return null;
            }
            else
            {
                return configure.OperateRight;
            }
        }
        
    }
}
