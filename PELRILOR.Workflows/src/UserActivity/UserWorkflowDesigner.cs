/*
 * Stores and reads workflow designer data: form records holding XAML and designer text, and
 * per-activity configurations stored as serialized bytes. The save and delete methods work on one
 * data context kept per instance, while the read methods each open and dispose their own
 * short-lived context. When a lookup does not match exactly one row, it returns null or an empty
 * string instead of throwing. DeleteDesigner removes a form's configurations and its work items,
 * assignments, activities and tracking rows, which are matched by the form id as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Activation;
using PELRILOR.Workflows.DataModel;
using PELRILOR.Workflows.DataContext;
using PELRILOR.Common;
using PELRILOR.Server.Messager;
using System.Data.Linq;
namespace PELRILOR.Workflows.UserActivity
{
    [Serializable]
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserWorkflowDesigner: IWorkflowDesigner
    {
        /// <summary>
        /// Each service instance has its own context for the save and delete methods, while the read methods
        /// open their own context inside a using block.
        /// </summary>
        private WorkflowDataContext context = new WorkflowDataContext();

        public UserWorkflowDesigner()
        {
            
        }

        /// <summary>
        /// Passes the whole entity to the shared context's Save and does not call SubmitChanges
        /// here, so any database write depends on a later submit on this instance.
        /// </summary>
        public void SaveDesigner(PELRILOR.Workflows.DataModel.WorkflowForms form)
        {
            context.Save<WorkflowForms>(form);
        }

        public void SaveDesigner(Guid formId, string xamlStr, string designerStr)
        {
            // Workflow receives the XAML string and Designes receives the designer string.
            WorkflowForms form = new WorkflowForms { FormId = formId, Workflow = xamlStr, Designes = designerStr };
            context.Save<WorkflowForms>(form);
            context.SubmitChanges();
        }

        /// <summary>
        /// Replaces every configuration of a form in one SubmitChanges: the old rows are loaded
        /// before the delete, then the new set is saved. For example, 3 stored rows and 2 passed in
        /// give 3 deletions and 2 saves, while a null configures leaves conList empty and only
        /// clears the form's rows.
        /// </summary>
        public void SaveConfigure(Guid formId, IEnumerable<WorkflowConfigers> configures)
        {
            List<WorkflowConfigers> old = context.WorkflowConfigers.Where(a => a.FormId == formId).ToList();
           
            List<WorkflowConfigers> conList = new List<WorkflowConfigers>();
            if (configures != null)
            {
                conList.AddRange(configures);
            }
            context.Delete<WorkflowConfigers>(old);
            context.Save<WorkflowConfigers>(conList);
            context.SubmitChanges();
        }

        public void SaveConfigure(Guid formId, string activityName, Configure configure)
        {
            // The Configure object is kept as a byte array from
            // SerializerUtil.ObjectSerializerTobyte, and getConfiguer reads it back with
            // ObjectDeserialize.
            WorkflowConfigers config = new WorkflowConfigers { ActivityName = activityName, FormId = formId, Configure = SerializerUtil.ObjectSerializerTobyte(configure)};
            context.Save<WorkflowConfigers>(config);
            context.SubmitChanges();
        }

        public Configure getConfiguer(Guid formId, string stateActicityName)
        {
            Configure result;
            using (WorkflowDataContext context = new WorkflowDataContext())
            {
                result = null;
                try
                {
                    // Single throws InvalidOperationException when no row or more than one row
                    // matches form and activity name; the catch below swallows it, so the method
                    // returns null in both cases.
                    WorkflowConfigers result1 = context.WorkflowConfigers.Single(a => a.FormId == formId && a.ActivityName == stateActicityName);
                    if (result1 != null)
                    { 
                        result =   SerializerUtil.ObjectDeserialize<Configure>(result1.Configure.ToArray());
                    }
                }
                catch (InvalidOperationException ex)
                {
                }
                catch (Exception ex)
                {
                    // Exceptions of any other type propagate to the caller.
                    throw ex;
                }
            }
            return result;
        }

        public IList<WorkflowConfigers> getWorkflowConfigures(Guid formId)
        {
            using (WorkflowDataContext context = new WorkflowDataContext())
            {
                // ToList runs the query before the using block disposes the context, so the caller
                // gets a filled list rather than a pending query.
                IList<WorkflowConfigers> configures = context.WorkflowConfigers.Where(a => a.FormId == formId).ToList();
                return configures;
            }
        }

        public Configure getFirstConfiguer(Guid formId)
        {
            Configure result;
            using (WorkflowDataContext context = new WorkflowDataContext())
            {
                result = null;
                try
                {
                    // Same lookup as getConfiguer, but the activity name is fixed to
                    // WorkflowHelper.StarWorkflowName.
                    WorkflowConfigers result1 = context.WorkflowConfigers.Single(a => a.FormId == formId && a.ActivityName == WorkflowHelper.StarWorkflowName);
                    if (result1 != null)
                    {
                        result = SerializerUtil.ObjectDeserialize<Configure>(result1.Configure.ToArray());
                    }
                }
                catch (InvalidOperationException ex)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return result;
        }

        public string GetWorkflowXaml(Guid formId)
        {
            // GetWorkflowForm returns null when zero or several forms match, and that case yields
            // an empty string.
            WorkflowForms form = GetWorkflowForm(formId);
            if (form == null)
            {
                return "";
            }
            return form.Workflow;
        }
      

        public void DeleteDesigner(Guid formId)
        {
          
            // If no form with this id exists, the method returns at once and deletes none of the
            // related rows in other tables.
            if (context.WorkflowForms.Where(a => a.FormId == formId).Count() <= 0)
            {
                return;
            }
            try
            {
                context.Delete<WorkflowConfigers>(context.WorkflowConfigers.Where(a => a.FormId == formId).ToList());
                context.Delete<WorkflowForms>(context.WorkflowForms.Where(a => a.FormId == formId).ToList());
                // The work tables keep the form id as text in Worktype, so every filter compares
                // against formId.ToString().
                IQueryable<PrimaryWorks> ps = context.PrimaryWorks.Where(pkw => pkw.WorkItems.Worktype == formId.ToString());
                context.Delete<PrimaryWorks>(ps.ToList());
                context.Delete<WorkItems>(context.WorkItems.Where(a => a.Worktype == formId.ToString()).ToList());
                context.Delete<UserActivityAssignments>(context.UserActivityAssignments.Where(a => a.Worktype == formId.ToString()).ToList());

                // Picks activities that have at least one assignment with this worktype. Each
                // one's message data is cleared under a fixed prefix followed by its ActivityGuid.
                List<UserActivities> acts = context.UserActivities.Where(a => a.UserActivityAssignments.Where(b => b.Worktype == formId.ToString()).Count() > 0).ToList();
                foreach (UserActivities act in acts)
                {
                    MessageFactory.Singleton.CreateMessagedata().Clear("系统通知:" + act.ActivityGuid);
                }
                context.Delete<UserActivities>(acts);
                // The tracking rows are listed first so that their TrackId values can then be used
                // to find and delete the linked UserActivityWorkItemTracking rows.
                IList<WorkItemsTracking> tts = context.WorkItemsTrackings.Where(a => a.Worktype == formId.ToString()).ToList();
                context.Delete<WorkItemsTracking>(tts);
                foreach (WorkItemsTracking t in tts)
                {
                    context.Delete<UserActivityWorkItemTracking>(context.UserActivityWorkItemTracking.Where(a => a.TrackId == t.TrackId).ToList());
                }
            }
            catch (InvalidOperationException ex)
            {
            }
            catch (Exception ex)
            {
                // No SubmitChanges follows these deletes in this method; they reach the database
                // only when a later call on this instance submits the shared context.
                throw ex;
            }
            
        }


        public bool hasWorkflow(Guid formId)
        {
            using (WorkflowDataContext db = new WorkflowDataContext())
            {
                // The count runs against the database, and the result is true whenever at least
                // one form row has this id.
                return db.WorkflowForms.Where(a => a.FormId == formId).Count() > 0;
            }
        }

        public PELRILOR.Workflows.DataModel.WorkflowForms GetWorkflowForm(Guid formId)
        {
            using (WorkflowDataContext db = new WorkflowDataContext())
            {
                PELRILOR.Workflows.DataModel.WorkflowForms form = null;

                try
                {
                    // Single leaves form null, through the swallowed InvalidOperationException,
                    // when no form or more than one form has this id.
                    form = db.WorkflowForms.Single(a => a.FormId == formId);
                   
                }
                catch (InvalidOperationException ex)
                {
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return form;
            }

             
        }

        public string GetWorkflowDesignes(Guid formId)
        {
            PELRILOR.Workflows.DataModel.WorkflowForms form = GetWorkflowForm(formId);
            if (form == null)
            {
                return "";
            }
            return form.Designes;
        }

        public bool TestConnect()
        {
            // Returns true without opening a context or querying anything.
            return true;
        }
    }
}
