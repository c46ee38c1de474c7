/*
 * Saves user input and then wakes the owning workflow for three user steps: applying, assigning
 * and auditing work. Each Raise method does nothing when its event has no subscriber. Otherwise it
 * saves configuration, works and assignments through UserStateActivityService, raises the event
 * with a null sender and WaitForIdle set, then asks the scheduler service to run the workflow. The
 * single instance is reached through Singleton.
 */
using System;
using System.Collections.Generic;
using System.Workflow.ComponentModel;

using PELRILOR.Security;
using PELRILOR.Guids;
using PELRILOR.Common;
using PELRILOR.Common.Configure;
using PELRILOR.Common.Exceptions;
using PELRILOR.Workflows.DataModel;
using log4net;

namespace PELRILOR.Workflows.UserActivity
{
    //create a custom external data exchange service      
    [Serializable]
    public class WorkflowExternalServer : IExternalServer
    {
        /// <summary>
        /// Private, so Singleton is the only instance.
        /// </summary>
        private WorkflowExternalServer()
        {
        }

        public static WorkflowExternalServer Singleton
        {
            get
            {
                return singlton;
            }
        }

        private static ILog log = LogManager.GetLogger(typeof(WorkflowExternalServer));
        private static readonly WorkflowExternalServer singlton = new WorkflowExternalServer();

        #region public event EventHandler<ActivityEventArgs> Applying;

        public event EventHandler<ApplyWorksEventArgs> Applying;

        /// <summary>
        /// Works are saved before the event is raised. Any failure terminates the workflow, with
        /// the exception text as the reason, and is then rethrown.
        /// </summary>
        public void RaiseApplying(Guid workflowId, Configure config, string applyerId, string sign, params WorkItems[] works)
        {
            if (this.Applying != null)
            {
                try
                {
                    if (config != null)
                    {
                        WorkflowHelper.UserStateActivityService.UpdateCurrentConfigure(workflowId, config);
                    }
                    WorkflowHelper.UserStateActivityService.SaveWorks(workflowId, applyerId, works);

                    ApplyWorksEventArgs args = new ApplyWorksEventArgs(workflowId, applyerId, sign);
                    // this parameter must be set to true in Hosted environments
                    // it will ensure that workflow scheduled for execution
                    // gets a chance to run
                    args.WaitForIdle = true;
                    this.Applying(null, args);
                    WorkflowHelper.SchedulerService.RunWorkflow(workflowId);

                }
                catch (Exception ex)
                {
                    WorkflowHelper.Runtime.GetWorkflow(workflowId).Terminate(ex.ToString());
                    throw ex;
                }
            }
        }

        #endregion

        #region public event EventHandler<ActivityEventArgs> Assigning;

        public event EventHandler<AssigneUserEventArgs> Assigning;

        public void RaiseAssigning(bool isDispense, Guid workflowId, Configure config, string notes, string assigningerId, string sign, IEnumerable<string> assignedUsers, WorkItems[] works)
        {
            if (this.Assigning != null)
            {
                // If the workflow already has assignments, this call returns without saving or
                // raising anything.
                if (WorkflowHelper.UserWorkflowApp.hasAssinge(workflowId))
                {                       
                    return;
                }              
                if (config != null)
                {
                    WorkflowHelper.UserStateActivityService.UpdateCurrentConfigure(workflowId, config);
                }
                else
                {
                    // Without a supplied configuration, the current state's stored one is used to
                    // compute assignees.
                    config = WorkflowHelper.UserWorkflowApp.GetCurrentStateConfigure(workflowId);
                }
                IList<UserActivityAssignments> softAssigns = WorkflowHelper.UserWorkflowApp.getConfigeAssiges(workflowId, config,assigningerId, notes, assignedUsers);               
                log.Info("此次分派人员数:" + softAssigns.Count);
                // With no assignees, the configuration is switched to runtime assignment and saved
                // before throwing, so the stored configuration now asks for runtime assignment.
                if (softAssigns.Count < 1)
                {
                    config.ActivityScheme.AssignType = AssigneScheme.AssigneType.Runtime;
                    WorkflowHelper.UserStateActivityService.UpdateCurrentConfigure(workflowId, config);
                    throw new PELRILOR.Common.Exceptions.ErrorException("未分配人员。");
                }
                // Dispense mode marks every computed assignment with the Dispense work type before
                // it is saved.
                if (isDispense)
                {
                    foreach(var user in softAssigns)
                    {
                        user.DoworkType = Configure.ConfigureType.Dispense.ToString();
                    }
                }

                // Works and assignments are stored before the Assigning event fires.
                WorkflowHelper.UserStateActivityService.SaveWorks(workflowId, assigningerId, works);
                WorkflowHelper.UserStateActivityService.SaveAssinges(softAssigns);
                //提醒消息传入
                {
                    var ar = new AssigneUserEventArgs(workflowId, assigningerId, sign);
                    ar.WaitForIdle = true;
                    Assigning(null, ar);
                    WorkflowHelper.SchedulerService.RunWorkflow(workflowId);
                }
            }
        }
        #endregion


        #region public event EventHandler<AuditWorkEventArgs> DoWorking;

        public event EventHandler<AuditWorkEventArgs> DoWorking;

        /// <summary>
        /// Unlike RaiseApplying, there is no exception handling here: failures propagate without
        /// terminating the workflow. The notes travel on the event arguments, not through storage.
        /// </summary>
        public void RaiseDoWorking(Guid workflowId, Guid assigneId, Configure config, string auditorId, string signature, string notes, IEnumerable<string> assignedUsers, params WorkItems[] works)
        {
            if (this.DoWorking != null)
            {
                if (config != null)
                {
                    WorkflowHelper.UserStateActivityService.UpdateCurrentConfigure(workflowId, config);                   
                }
                WorkflowHelper.UserStateActivityService.SaveWorks(workflowId, auditorId, works);
                AuditWorkEventArgs args = new AuditWorkEventArgs(workflowId, assigneId, auditorId, signature, assignedUsers) { Notes = notes };
            
                // this parameter must be set to true in Hosted environments
                // it will ensure that workflow scheduled for execution
                // gets a chance to run
                args.WaitForIdle = true;
                this.DoWorking(null, args);
                WorkflowHelper.SchedulerService.RunWorkflow(workflowId);
            }
        }
        #endregion
    }
}
