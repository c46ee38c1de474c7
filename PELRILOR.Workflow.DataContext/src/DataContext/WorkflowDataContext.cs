/*
 * Maps the workflow tables and their stored procedures onto a LINQ to SQL DataContext. Reads go
 * through the Table properties. Writes queued on the context reach the database through the
 * private Insert, Update and Delete methods, which LINQ to SQL finds by name during SubmitChanges
 * and which pass each entity's fields to a dbo.UP_* procedure wrapper. Each wrapper hands its
 * arguments, by position, and its own MethodInfo to ExecuteMethodCall, then returns the
 * procedure's integer return value. The IContext members pass this context to ContextHelper, and a
 * per-thread Singleton built on a lazily read, process-wide connection string supplies the default
 * instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using PELRILOR.Common;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;
using System.Data;
using System.Data.Linq;
using System.Reflection;
using PELRILOR.Workflows.DataModel;
namespace PELRILOR.Workflows.DataContext
{
    /// <summary>
    /// The Database attribute gives the attribute mapping a database name. Serializable only marks
    /// the type; the state inherited from DataContext is what a serializer would meet.
    /// </summary>
    [Serializable]
    [System.Data.Linq.Mapping.Database(Name = "ECELL_zhjnew")]
    public class WorkflowDataContext : System.Data.Linq.DataContext, IContext
    {
        /// <summary>
        /// ThreadStatic means the field starts null on every thread and is never shared between
        /// threads. A thread-pool thread keeps its instance, with that instance's identity cache
        /// and pending changes, across unrelated work items that later run on the same thread.
        /// </summary>
        [ThreadStatic]
        private static WorkflowDataContext _Singleton;
        private WorkflowDataContext context;
        /// <summary>
        /// Static and shared by every thread, so the first Singleton access on each thread briefly
        /// takes the same lock as first accesses on other threads.
        /// </summary>
        private static object key = new object();
        /// <summary>
        /// One AttributeMappingSource serves every instance built by the constructors that take no
        /// MappingSource. The mapping model read from this type's Function, Parameter and Database
        /// attributes is therefore cached once and reused, rather than rebuilt for each context.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// One instance per thread, built by the default constructor and therefore on the
        /// configured connection string. Callers on the same thread share its connection, its
        /// object cache and its pending changes, so a SubmitChanges from one of them also writes
        /// what another has queued on that thread.
        /// </summary>
        public static WorkflowDataContext Singleton
        {
            get
            {
                if (_Singleton == null)
                {
                    lock (key)
                    {
                        // Checked again inside the lock. The field is per thread, so each thread
                        // builds its own instance.
                        if (_Singleton == null)
                        {
                            // Uses the parameterless constructor, so the first access on a thread
                            // reads ConnectionString. A missing configuration entry surfaces here
                            // as an exception, and _Singleton stays null, so the next access tries
                            // again.
                            _Singleton = new WorkflowDataContext();
                        }
                    }
                }
                // _Singleton is assigned only inside the lock above, so every read after the first
                // on the same thread returns the same instance.
                return _Singleton;
            }
        }
        /// <summary>
        /// Plain static, not thread-static. Once a non-empty value has been read, all threads and
        /// all later default-constructed contexts use it for the life of the process.
        /// </summary>
        private static string _connectionstr = "";
        public static string ConnectionString
        {
            get
            {
                // An empty string counts as unset, so if the configured value is empty,
                // configuration is read again on every call and the empty value is returned each
                // time.
                if (string.IsNullOrEmpty(_connectionstr))
                {
                    // Looks up the entry by its full name. If no entry has that name, the indexer
                    // yields null and reading ConnectionString from it throws, which makes every
                    // default-constructed context fail.
                    _connectionstr = ConfigurationManager.ConnectionStrings["PELRILOR.Workflow.DataContext.Properties.Settings.ECellConnectionString"].ConnectionString;
                }

                return _connectionstr;
            }
        }

        // Methods
        public WorkflowDataContext()
            : base(ConnectionString, mappingSource)
        {
            // Runs after the base constructor has set up the connection and mapping, the same as
            // in every other constructor.
            this.OnCreated();
        }

        /// <summary>
        /// Empty hook. Every constructor calls it once after the base constructor, so code placed
        /// here runs for every new instance, the Singleton included.
        /// </summary>
        private void OnCreated()
        {
        }
        /// <summary>
        /// 创建数据库和初始化表结构，包括创建数据表以及存储过程
        /// </summary>
        private void initalDatabase(WorkflowDataContext context)
        {
            //如果数据库存在，则返回
            if (context.DatabaseExists())
            {
                // An existing database is left exactly as found, even if the scripted tables or
                // procedures are absent. Only a missing database is created, from the context's
                // mapping, after which the three resource scripts run in the order listed: schema
                // first, then logic, then the workflow procedure script. All of this acts on the
                // context argument, not on this instance.
                return;
            }

            //不存在，则创建数据库
            context.CreateDatabase();

            //初始化数据库表格及存储过程

            DbHelper.ExecuteSqlFile(context.Connection, new string[] {
                Properties.Resources.SqlPersistenceService_Schema,  //table 
                Properties.Resources.SqlPersistenceService_Logic,  //存储过程 
                Properties.Resources.Ecell_workflowProcedure });
        }


        #region IContext 成员

        /// <summary>
        /// Returns this instance, so work done through Context shares this object's connection,
        /// identity cache and pending change set.
        /// </summary>
        public System.Data.Linq.DataContext Context
        {
            get { return this; }
        }

        /// <summary>
        /// Overload resolution matters here: a List&lt;X&gt; or X[] argument binds to
        /// Delete&lt;T&gt;(T item) with T as the collection type, because that is an identity
        /// match. This overload is chosen only when the argument's static type is already
        /// IEnumerable&lt;T&gt;.
        /// </summary>
        public void Delete<T>(IEnumerable<T> data)
        {
            ContextHelper.Delete(this, data);
        }
        /// <summary>
        /// Chosen for an argument typed as the non-generic IEnumerable. The generic overloads win
        /// whenever the element type is known at compile time.
        /// </summary>
        public void Delete(IEnumerable data)
        {
            ContextHelper.Delete(this, data);
        }

        /// <summary>
        /// Also receives whole collections whose static type is a concrete collection, as noted for
        /// the IEnumerable&lt;T&gt; overload, so ContextHelper may get a list here rather than a
        /// single entity.
        /// </summary>
        public void Delete<T>(T item)
        {
            ContextHelper.Delete(this, item);
        }

        /// <summary>
        /// The object overload is reached when the argument's static type is object. A strongly
        /// typed argument prefers the generic version.
        /// </summary>
        public void Delete(object item)
        {
            ContextHelper.Delete(this, item);
        }


        /// <summary>
        /// Same binding rule as Delete: a concrete list or array argument goes to Insert&lt;T&gt;(T
        /// item), not here, unless it is typed as IEnumerable&lt;T&gt;.
        /// </summary>
        public void Insert<T>(IEnumerable<T> data)
        {
            ContextHelper.Insert(this, data);
        }
        /// <summary>
        /// Non-generic collection entry point, passed to ContextHelper with this context as the
        /// target.
        /// </summary>
        public void Insert(IEnumerable data)
        {
            ContextHelper.Insert(this, data);
        }

        /// <summary>
        /// Receives single entities and, by the same overload rule, concretely typed collections.
        /// </summary>
        public void Insert<T>(T item)
        {
            ContextHelper.Insert(this, item);
        }

        public void Insert(object item)
        {
            ContextHelper.Insert(this, item);
        }

        /// <summary>
        /// The answer comes from ContextHelper working against this context. The private IsExists
        /// methods below are what turn a procedure result into a bool for each mapped type.
        /// </summary>
        public bool IsExits<T>(T item)
        {
            return ContextHelper.IsExits(this, item);
        }

        /// <summary>
        /// Object-typed counterpart; picked only when the argument's static type is object.
        /// </summary>
        public bool IsExits(object item)
        {
            return ContextHelper.IsExits(this, item);
        }

        /// <summary>
        /// Same overload binding as the other collection members: only an argument typed as
        /// IEnumerable&lt;T&gt; lands here.
        /// </summary>
        public void Save<T>(IEnumerable<T> data)
        {
            ContextHelper.Save(this, data);
        }
        /// <summary>
        /// Non-generic collection form of Save, forwarded to ContextHelper.
        /// </summary>
        public void Save(IEnumerable data)
        {
            ContextHelper.Save(this, data);
        }

        /// <summary>
        /// Receives single items and concretely typed collections alike, as with Insert&lt;T&gt;
        /// and Delete&lt;T&gt;.
        /// </summary>
        public void Save<T>(T item)
        {
            ContextHelper.Save(this, item);
        }

        public void Save(object item)
        {
            ContextHelper.Save(this, item);
        }

        /// <summary>
        /// Forwards to ContextHelper. If the change reaches SubmitChanges, the Update method for
        /// that entity type below decides which procedure runs.
        /// </summary>
        public void Update<T>(T item)
        {
            ContextHelper.Update(this, item);
        }

        public void Update(object item)
        {
            ContextHelper.Update(this, item);
        }

        /// <summary>
        /// Declared after the T overload but bound by the same rule: a List&lt;X&gt; argument still
        /// goes to Update&lt;T&gt;(T item).
        /// </summary>
        public void Update<T>(IEnumerable<T> data)
        {
            ContextHelper.Update(this, data);
        }

        public void Update(IEnumerable data)
        {
            ContextHelper.Update(this, data);
        }

        #region sabe to data

        /// <summary>
        /// The as cast gives null for any item that is not a UserActivities, and reading
        /// ActivityGuid from null throws. Callers must pass the matching type. A procedure return
        /// value above zero means found; zero or a negative value reads as absent.
        /// </summary>
        private bool IsExistsUserActivities(object item)
        {
            return this.UP_UserActivities_Exists((item as UserActivities).ActivityGuid) > 0;
        }

        /// <summary>
        /// Looks up the pair (ActivityGuid, WorkName), the same two fields the Delete and Update
        /// procedures for this type receive. For example, a return of 1 gives true and 0 gives
        /// false.
        /// </summary>
        private bool IsExistsUserActivitesWorkItems(object item)
        {
            UserActivitesWorkItems temp = item as UserActivitesWorkItems;
            return this.UP_UserActivitesWorkItems_Exists(temp.ActivityGuid, temp.WorkName) > 0;
        }

        /// <summary>
        /// Keyed on AssigneID alone, matching the single argument passed to the Delete procedure
        /// for assignments.
        /// </summary>
        private bool IsExistsUserActivityAssignments(object item)
        {
            return this.UP_UserActivityAssignments_Exists((item as UserActivityAssignments).AssigneID) > 0;
        }

        /// <summary>
        /// Keyed on TrackId, the same single value the Delete procedure for this type receives.
        /// </summary>
        private bool IsExistsUserActivityWorkItemTracking(object item)
        {
            return this.UP_UserActivityWorkItemTracking_Exists((item as UserActivityWorkItemTracking).TrackId) > 0;
        }

        /// <summary>
        /// WorkItems are identified by WorkName alone, so two items with the same name count as one
        /// row for this check.
        /// </summary>
        private bool IsExistsWorkItems(object item)
        {
            return this.UP_WorkItems_Exists((item as WorkItems).WorkName) > 0;
        }

        /// <summary>
        /// Keyed on WorkflowGuid, which is also the only argument the Delete procedure for
        /// WorkflowTracking receives.
        /// </summary>
        private bool IsExistsWorkflowTracking(object item)
        {
            return this.UP_WorkflowTracking_Exists((item as WorkflowTracking).WorkflowGuid) > 0;
        }

        /// <summary>
        /// Keyed on FormId, the single field passed when a WorkflowForms row is deleted.
        /// </summary>
        private bool IsExistsWorkflowForms(object item)
        {
            return this.UP_WorkflowForms_Exists((item as WorkflowForms).FormId) > 0;
        }

        private bool IsExistsWorkflowConfigers(object item)
        {
            // Casts the item twice, once per field; the lookup key is the pair (ActivityName,
            // FormId).
            return this.UP_WorkflowConfigers_Exists((item as WorkflowConfigers).ActivityName, (item as WorkflowConfigers).FormId) > 0;
        }

        private bool IsExistsPrimaryWorks(object item)
        {
            // The key is the pair (WorkflowGuid, WorkName), again cast once per field.
            return this.UP_PrimaryWorks_Exists((item as PrimaryWorks).WorkflowGuid, (item as PrimaryWorks).WorkName) > 0;
        }

        private bool IsExistsWorkItemsTracking(object item)
        {
            // Casts once and reads both key fields, WorkName then TrackId, in the order the Exists
            // procedure declares them.
            WorkItemsTracking workItemsTracking = item as WorkItemsTracking;
            return this.UP_WorkItemsTracking_Exists(workItemsTracking.WorkName, workItemsTracking.TrackId) > 0;
        }
        #endregion

        #endregion

        // Methods
        public WorkflowDataContext(string connection)
            : base(connection, mappingSource)
        {
            // The string may be anything DataContext accepts, such as a connection string or a
            // database file name. Configuration is not read, and the shared static mapping source
            // is used.
            OnCreated();
        }

        /// <summary>
        /// Runs on the supplied connection instead of the configured connection string, so
        /// ConnectionString is never read for this instance.
        /// </summary>
        public WorkflowDataContext(IDbConnection connection)
            : base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// The mappingSource parameter shadows the static field of the same name, so the caller's
        /// mapping source is the one used, not the shared attribute source.
        /// </summary>
        public WorkflowDataContext(string connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
            OnCreated();
        }

        /// <summary>
        /// As with the string overload, the parameter named mappingSource hides the static field
        /// and is what reaches the base constructor.
        /// </summary>
        public WorkflowDataContext(IDbConnection connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
            OnCreated();
        }
        // Properties
        public Table<WorkflowConfigers> WorkflowConfigers
        {
            get
            {
                // GetTable gives the table for WorkflowConfigers in this context. Queries built on
                // it run on this instance's connection and go through its identity cache.
                return this.GetTable<WorkflowConfigers>();
            }
        }

        public Table<WorkflowForms> WorkflowForms
        {
            get
            {
                // Queries on WorkflowForms here read directly from the mapped table; no UP_*
                // procedure is involved in reads.
                return this.GetTable<WorkflowForms>();
            }
        }

        public Table<PrimaryWorks> PrimaryWorks
        {
            get
            {
                // Inserts, updates and deletes made through this table are written at
                // SubmitChanges by InsertPrimaryWorks, UpdatePrimaryWorks and DeletePrimaryWorks
                // below.
                return this.GetTable<PrimaryWorks>();
            }
        }

        public Table<WorkItems> WorkItems
        {
            get
            {
                // Changes to rows from this table are written through the WorkItems procedures
                // below, not through generated SQL.
                return this.GetTable<WorkItems>();
            }
        }

        public Table<UserActivitesWorkItems> UserActivitesWorkItems
        {
            get
            {
                // Table for the activity-to-work-item link rows keyed by (ActivityGuid, WorkName).
                return this.GetTable<UserActivitesWorkItems>();
            }
        }

        public Table<WorkflowTracking> WorkflowTracking
        {
            get
            {
                // Writes for rows from this table go through the WorkflowTracking procedures keyed
                // on WorkflowGuid.
                return this.GetTable<WorkflowTracking>();
            }
        }

        public Table<UserActivityWorkItemTracking> UserActivityWorkItemTracking
        {
            get
            {
                // Changes to rows from this table are persisted through the
                // UserActivityWorkItemTracking procedures, which take all 25 columns for insert
                // and update.
                return this.GetTable<UserActivityWorkItemTracking>();
            }
        }

        public Table<UserActivities> UserActivities
        {
            get
            {
                // Changes to rows from this table go through the UserActivities procedures keyed
                // on ActivityGuid.
                return this.GetTable<UserActivities>();
            }
        }

        public Table<UserActivityAssignments> UserActivityAssignments
        {
            get
            {
                // Changes to rows from this table go through the UserActivityAssignments
                // procedures keyed on AssigneID.
                return this.GetTable<UserActivityAssignments>();
            }
        }

        public Table<WorkItemsTracking> WorkItemsTrackings
        {
            get
            {
                // The property name is plural while the entity type is WorkItemsTracking. Callers
                // must use WorkItemsTrackings.
                return this.GetTable<WorkItemsTracking>();
            }
        }

        /// <summary>
        /// LINQ to SQL looks for private methods named Insert, Update or Delete plus the entity
        /// type name, each taking that type. During SubmitChanges it calls them instead of
        /// generating SQL, so renaming any of these methods or changing its parameter type silently
        /// returns that type to generated statements.
        /// </summary>
        private void InsertWorkflowConfigers(PELRILOR.Workflows.DataModel.WorkflowConfigers obj)
        {
            this.UP_WorkflowConfigers_ADD(obj.ActivityName, obj.FormId, obj.Configure);
        }
        /// <summary>
        /// Sends every column, keys included. The procedure's integer result is discarded, so
        /// nothing here turns a zero result into an error during SubmitChanges.
        /// </summary>
        private void UpdateWorkflowConfigers(PELRILOR.Workflows.DataModel.WorkflowConfigers obj)
        {
            this.UP_WorkflowConfigers_Update(obj.ActivityName, obj.FormId, obj.Configure);
        }
        /// <summary>
        /// Only the two key fields are sent; the Configure payload plays no part in deletion.
        /// </summary>
        private void DeleteWorkflowConfigers(PELRILOR.Workflows.DataModel.WorkflowConfigers obj)
        {
            this.UP_WorkflowConfigers_Delete(obj.ActivityName, obj.FormId);
        }
        /// <summary>
        /// FormId is passed first, then Workflow and Designes, in the positional order
        /// UP_WorkflowForms_ADD declares.
        /// </summary>
        private void InsertWorkflowForms(PELRILOR.Workflows.DataModel.WorkflowForms obj)
        {
            this.UP_WorkflowForms_ADD(obj.FormId, obj.Workflow, obj.Designes);
        }
        /// <summary>
        /// Passes the whole row. The procedure gets the form's current Workflow and Designes text
        /// and FormId as the key.
        /// </summary>
        private void UpdateWorkflowForms(PELRILOR.Workflows.DataModel.WorkflowForms obj)
        {
            this.UP_WorkflowForms_Update(obj.FormId, obj.Workflow, obj.Designes);
        }

        /// <summary>
        /// Deletes by FormId only.
        /// </summary>
        private void DeleteWorkflowForms(PELRILOR.Workflows.DataModel.WorkflowForms obj)
        {
            this.UP_WorkflowForms_Delete(obj.FormId);
        }

        /// <summary>
        /// Passes the key pair plus Applyer in procedure order.
        /// </summary>
        private void InsertPrimaryWorks(PELRILOR.Workflows.DataModel.PrimaryWorks obj)
        {
            this.UP_PrimaryWorks_ADD(obj.WorkflowGuid, obj.WorkName, obj.Applyer);
        }
        /// <summary>
        /// Sends the full three-field row to the update procedure; the result is ignored.
        /// </summary>
        private void UpdatePrimaryWorks(PELRILOR.Workflows.DataModel.PrimaryWorks obj)
        {
            this.UP_PrimaryWorks_Update(obj.WorkflowGuid, obj.WorkName, obj.Applyer);
        }
        /// <summary>
        /// Deletes by (WorkflowGuid, WorkName), the same pair IsExistsPrimaryWorks checks.
        /// </summary>
        private void DeletePrimaryWorks(PELRILOR.Workflows.DataModel.PrimaryWorks obj)
        {
            this.UP_PrimaryWorks_Delete(obj.WorkflowGuid, obj.WorkName);
        }

        /// <summary>
        /// Maps all seven WorkItems fields, in order, onto UP_WorkItems_ADD.
        /// </summary>
        private void InsertWorkItems(PELRILOR.Workflows.DataModel.WorkItems obj)
        {
            this.UP_WorkItems_ADD(obj.WorkName, obj.Worktype, obj.Description, obj.Reason,
            obj.RequestAt, obj.Approved, obj.Conclusion);
        }
        /// <summary>
        /// Same seven values as the insert, so the procedure receives the entire row, not only the
        /// changed columns.
        /// </summary>
        private void UpdateWorkItems(PELRILOR.Workflows.DataModel.WorkItems obj)
        {
            this.UP_WorkItems_Update(obj.WorkName, obj.Worktype, obj.Description, obj.Reason,
            obj.RequestAt, obj.Approved, obj.Conclusion);

        }
        /// <summary>
        /// WorkName alone identifies the row to delete.
        /// </summary>
        private void DeleteWorkItems(PELRILOR.Workflows.DataModel.WorkItems obj)
        {
            this.UP_WorkItems_Delete(obj.WorkName);
        }

        /// <summary>
        /// The link row holds only its key pair, so insert sends just those two values.
        /// </summary>
        private void InsertUserActivitesWorkItems(PELRILOR.Workflows.DataModel.UserActivitesWorkItems obj)
        {
            this.UP_UserActivitesWorkItems_ADD(obj.ActivityGuid, obj.WorkName);
        }
        /// <summary>
        /// Update sends only the same key pair, so the update procedure gets no non-key values from
        /// this entity.
        /// </summary>
        private void UpdateUserActivitesWorkItems(PELRILOR.Workflows.DataModel.UserActivitesWorkItems obj)
        {
            this.UP_UserActivitesWorkItems_Update(obj.ActivityGuid, obj.WorkName);
        }
        /// <summary>
        /// Deletes by the (ActivityGuid, WorkName) pair.
        /// </summary>
        private void DeleteUserActivitesWorkItems(PELRILOR.Workflows.DataModel.UserActivitesWorkItems obj)
        {
            this.UP_UserActivitesWorkItems_Delete(obj.ActivityGuid, obj.WorkName);
        }

        /// <summary>
        /// Passes WorkflowGuid with the Started and Finished times; either time may be null, since
        /// both are DateTime?.
        /// </summary>
        private void InsertWorkflowTracking(PELRILOR.Workflows.DataModel.WorkflowTracking obj)
        {
            this.UP_WorkflowTracking_ADD(obj.WorkflowGuid, obj.Started, obj.Finished);
        }
        /// <summary>
        /// Sends the same three values as the insert, keyed on WorkflowGuid.
        /// </summary>
        private void UpdateWorkflowTracking(PELRILOR.Workflows.DataModel.WorkflowTracking obj)
        {
            this.UP_WorkflowTracking_Update(obj.WorkflowGuid, obj.Started, obj.Finished);

        }
        /// <summary>
        /// Deletes by WorkflowGuid only.
        /// </summary>
        private void DeleteWorkflowTracking(PELRILOR.Workflows.DataModel.WorkflowTracking obj)
        {
            this.UP_WorkflowTracking_Delete(obj.WorkflowGuid);
        }

        /// <summary>
        /// Passes 25 values whose order must match the wrapper's parameters exactly. They are
        /// matched by position, so swapping two fields of the same type would compile and write the
        /// wrong columns.
        /// </summary>
        private void InsertUserActivityWorkItemTracking(PELRILOR.Workflows.DataModel.UserActivityWorkItemTracking obj)
        {
            this.UP_UserActivityWorkItemTracking_ADD(obj.TrackId, obj.ActivityGuid, obj.TrackedAt, obj.WorkflowGuid,
            obj.ActivityName, obj.ActivityTypeName, obj.ActivityDescription, obj.StateName, obj.CauseName,
            obj.Config, obj.EventName, obj.Status, obj.NextState, obj.Applyer, obj.AssignedUsers, obj.AssignedAt,
            obj.AssigningUser, obj.LimitAt, obj.Notes, obj.Auditor, obj.AuditOption, obj.AuditAssigneds,
            obj.CompleteAt, obj.Remarks, obj.HasUndo);
        }
        /// <summary>
        /// Same 25-value positional list as the insert. Any column added to the procedure must be
        /// added here, to the wrapper's parameters and to its argument array alike.
        /// </summary>
        private void UpdateUserActivityWorkItemTracking(PELRILOR.Workflows.DataModel.UserActivityWorkItemTracking obj)
        {
            this.UP_UserActivityWorkItemTracking_Update(obj.TrackId, obj.ActivityGuid, obj.TrackedAt, obj.WorkflowGuid,
            obj.ActivityName, obj.ActivityTypeName, obj.ActivityDescription, obj.StateName, obj.CauseName,
            obj.Config, obj.EventName, obj.Status, obj.NextState, obj.Applyer, obj.AssignedUsers, obj.AssignedAt,
            obj.AssigningUser, obj.LimitAt, obj.Notes, obj.Auditor, obj.AuditOption, obj.AuditAssigneds,
            obj.CompleteAt, obj.Remarks, obj.HasUndo);
        }
        /// <summary>
        /// Deletes by TrackId alone.
        /// </summary>
        private void DeleteUserActivityWorkItemTracking(PELRILOR.Workflows.DataModel.UserActivityWorkItemTracking obj)
        {
            this.UP_UserActivityWorkItemTracking_Delete(obj.TrackId);
        }

        /// <summary>
        /// Thirteen values in the order of UP_UserActivities_ADD; Config travels as Binary and is
        /// declared as Image.
        /// </summary>
        private void InsertUserActivities(PELRILOR.Workflows.DataModel.UserActivities obj)
        {
            this.UP_UserActivities_ADD(obj.ActivityGuid, obj.WorkflowGuid, obj.CreateAt, obj.Config, obj.Worktype, obj.CauseName,
            obj.ActivityName, obj.ActivityTypeName, obj.ActivityDescription, obj.Applyer, obj.EventName, obj.Status, obj.NextState);
        }
        /// <summary>
        /// Full-row update with the same thirteen values as the insert, keyed on ActivityGuid.
        /// </summary>
        private void UpdateUserActivities(PELRILOR.Workflows.DataModel.UserActivities obj)
        {
            this.UP_UserActivities_Update(obj.ActivityGuid, obj.WorkflowGuid, obj.CreateAt, obj.Config, obj.Worktype, obj.CauseName,
            obj.ActivityName, obj.ActivityTypeName, obj.ActivityDescription, obj.Applyer, obj.EventName, obj.Status, obj.NextState);
        }
        /// <summary>
        /// Deletes by ActivityGuid only.
        /// </summary>
        private void DeleteUserActivities(PELRILOR.Workflows.DataModel.UserActivities obj)
        {
            this.UP_UserActivities_Delete(obj.ActivityGuid);
        }

        /// <summary>
        /// Nineteen values in the order of UP_UserActivityAssignments_ADD, from AssigneID through
        /// CompleteAt; Condition goes as Binary.
        /// </summary>
        private void InsertUserActivityAssignments(PELRILOR.Workflows.DataModel.UserActivityAssignments obj)
        {
            this.UP_UserActivityAssignments_ADD(obj.AssigneID, obj.ActivityGuid, obj.WorkflowGuid, obj.Worktype, obj.WorkName,
            obj.Applyer, obj.DoworkType, obj.CauseName, obj.AssignedUser, obj.AssignedAt, obj.AssigningUser, obj.LimitAt, obj.Notes, obj.Auditor,
            obj.OptionId, obj.AuditOption, obj.Condition, obj.AuditAssigneds, obj.CompleteAt);
        }
        /// <summary>
        /// Sends the same nineteen values as the insert; AssigneID identifies the row.
        /// </summary>
        private void UpdateUserActivityAssignments(PELRILOR.Workflows.DataModel.UserActivityAssignments obj)
        {
            this.UP_UserActivityAssignments_Update(obj.AssigneID, obj.ActivityGuid, obj.WorkflowGuid, obj.Worktype, obj.WorkName,
            obj.Applyer, obj.DoworkType, obj.CauseName, obj.AssignedUser, obj.AssignedAt, obj.AssigningUser, obj.LimitAt, obj.Notes, obj.Auditor,
            obj.OptionId, obj.AuditOption, obj.Condition, obj.AuditAssigneds, obj.CompleteAt);
        }
        /// <summary>
        /// Deletes by AssigneID alone.
        /// </summary>
        private void DeleteUserActivityAssignments(PELRILOR.Workflows.DataModel.UserActivityAssignments obj)
        {
            this.UP_UserActivityAssignments_Delete(obj.AssigneID);
        }

        /// <summary>
        /// WorkName comes before TrackId here, matching the order the WorkItemsTracking procedures
        /// declare.
        /// </summary>
        private void InsertWorkItemsTracking(PELRILOR.Workflows.DataModel.WorkItemsTracking obj)
        {
            this.UP_WorkItemsTracking_ADD(obj.WorkName, obj.TrackId, obj.Worktype, obj.Description, obj.Reason,
            obj.RequestAt, obj.Approved, obj.Conclusion);
        }
        /// <summary>
        /// Full-row update keyed on the (WorkName, TrackId) pair.
        /// </summary>
        private void UpdateWorkItemsTracking(PELRILOR.Workflows.DataModel.WorkItemsTracking obj)
        {
            this.UP_WorkItemsTracking_Update(obj.WorkName, obj.TrackId, obj.Worktype, obj.Description, obj.Reason,
            obj.RequestAt, obj.Approved, obj.Conclusion);
        }
        /// <summary>
        /// Deletes by the pair (WorkName, TrackId), the same key used for the Exists check.
        /// </summary>
        private void DeleteWorkItemsTracking(PELRILOR.Workflows.DataModel.WorkItemsTracking obj)
        {
            this.UP_WorkItemsTracking_Delete(obj.WorkName, obj.TrackId);
        }

        /// <summary>
        /// The Function attribute names the stored procedure, and the Parameter attributes give
        /// each argument's SQL name and type. GetCurrentMethod hands ExecuteMethodCall this
        /// method's own metadata, so the attributes are read from whatever method makes the call.
        /// Moving the call into a shared helper would map the helper instead.
        /// </summary>
        [Function(Name="dbo.UP_PrimaryWorks_ADD")]
        internal int UP_PrimaryWorks_ADD([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName, [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, workName, applyer });
            // ReturnValue carries the procedure's integer return value; the cast is an unboxing to
            // int.
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// The values array must list the arguments in the same order as the parameters, because
        /// ExecuteMethodCall pairs them by position.
        /// </summary>
        [Function(Name = "dbo.UP_WorkItems_Update")]
        internal int UP_WorkItems_Update([Parameter(Name = "WorkName", DbType = "NVarChar(200)")] string workName, [Parameter(Name = "Worktype", DbType = "NVarChar(100)")] string worktype, [Parameter(Name = "Description", DbType = "NText")] string description, [Parameter(Name = "Reason", DbType = "NText")] string reason, [Parameter(Name = "RequestAt", DbType = "DateTime")] DateTime? requestAt, [Parameter(Name = "Approved", DbType = "Bit")] bool? approved, [Parameter(Name = "Conclusion", DbType = "NText")] string conclusion)
        {
            MethodInfo methodInfo = (MethodInfo)MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { 
            workName, worktype, description, reason, requestAt, approved, conclusion});
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_PrimaryWorks_Delete")]
        internal int UP_PrimaryWorks_Delete([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, workName });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// The callers above treat any value above zero as "exists", so the procedure's return
        /// value, not a result set, carries the answer.
        /// </summary>
        [Function(Name="dbo.UP_PrimaryWorks_Exists")]
        internal int UP_PrimaryWorks_Exists([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, workName });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_PrimaryWorks_Update")]
        internal int UP_PrimaryWorks_Update([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName, [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, workName, applyer });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivitesWorkItems_ADD")]
        internal int UP_UserActivitesWorkItems_ADD([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid, workName });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivitesWorkItems_Delete")]
        internal int UP_UserActivitesWorkItems_Delete([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid, workName });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivitesWorkItems_Exists")]
        internal int UP_UserActivitesWorkItems_Exists([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid, workName });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Config is a System.Data.Linq.Binary declared as Image; null reaches the procedure as a
        /// null argument.
        /// </summary>
        [Function(Name="dbo.UP_UserActivities_ADD")]
        internal int UP_UserActivities_ADD([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="CreateAt", DbType="DateTime")] DateTime? createAt, [Parameter(Name="Config", DbType="Image")] Binary config, [Parameter(Name="Worktype", DbType="NVarChar(100)")] string worktype, [Parameter(Name="CauseName", DbType="NVarChar(200)")] string causeName, [Parameter(Name="ActivityName", DbType="NVarChar(1000)")] string activityName, [Parameter(Name="ActivityTypeName", DbType="NVarChar(1000)")] string activityTypeName, [Parameter(Name="ActivityDescription", DbType="NText")] string activityDescription, [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer, [Parameter(Name="EventName", DbType="NVarChar(100)")] string eventName, [Parameter(Name="Status", DbType="NVarChar(100)")] string status, [Parameter(Name="NextState", DbType="NVarChar(100)")] string nextState)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { 
            activityGuid, workflowGuid, createAt, config, worktype, 
            causeName, activityName, activityTypeName, 
            activityDescription, applyer, eventName, status, nextState });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivities_Delete")]
        internal int UP_UserActivities_Delete([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivities_Exists")]
        internal int UP_UserActivities_Exists([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Parameter types and order mirror UP_UserActivities_ADD, so the two must change together.
        /// </summary>
        [Function(Name="dbo.UP_UserActivities_Update")]
        internal int UP_UserActivities_Update([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="CreateAt", DbType="DateTime")] DateTime? createAt, [Parameter(Name="Config", DbType="Image")] Binary config, [Parameter(Name="Worktype", DbType="NVarChar(100)")] string worktype, [Parameter(Name="CauseName", DbType="NVarChar(200)")] string causeName, [Parameter(Name="ActivityName", DbType="NVarChar(1000)")] string activityName, [Parameter(Name="ActivityTypeName", DbType="NVarChar(1000)")] string activityTypeName, [Parameter(Name="ActivityDescription", DbType="NText")] string activityDescription, [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer, [Parameter(Name="EventName", DbType="NVarChar(100)")] string eventName, [Parameter(Name="Status", DbType="NVarChar(100)")] string status, [Parameter(Name="NextState", DbType="NVarChar(100)")] string nextState)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { 
            activityGuid, workflowGuid, createAt, config, worktype, 
            causeName, activityName, activityTypeName, 
            activityDescription, applyer, eventName, status, nextState });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivityWorkItemTracking_Delete")]
        internal int UP_UserActivityWorkItemTracking_Delete([Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { trackId });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Read by IsExistsUserActivityWorkItemTracking, where a positive return means the TrackId
        /// is present.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityWorkItemTracking_Exists")]
        internal int UP_UserActivityWorkItemTracking_Exists([Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { trackId });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Configure is the only binary value; ActivityName and FormId form the key used by the
        /// Exists and Delete procedures.
        /// </summary>
        [Function(Name="dbo.UP_WorkflowConfigers_ADD")]
        internal int UP_WorkflowConfigers_ADD([Parameter(Name="ActivityName", DbType="NVarChar(200)")] string activityName, [Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId, [Parameter(Name="Configure", DbType="Image")] Binary configure)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityName, formId, configure });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowConfigers_Delete")]
        internal int UP_WorkflowConfigers_Delete([Parameter(Name="ActivityName", DbType="NVarChar(200)")] string activityName, [Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityName, formId });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowConfigers_Exists")]
        internal int UP_WorkflowConfigers_Exists([Parameter(Name="ActivityName", DbType="NVarChar(200)")] string activityName, [Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityName, formId });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowConfigers_Update")]
        internal int UP_WorkflowConfigers_Update([Parameter(Name="ActivityName", DbType="NVarChar(200)")] string activityName, [Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId, [Parameter(Name="Configure", DbType="Image")] Binary configure)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityName, formId, configure });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Both text values are declared NText, so no length limit is declared on this side.
        /// </summary>
        [Function(Name="dbo.UP_WorkflowForms_ADD")]
        internal int UP_WorkflowForms_ADD([Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId, [Parameter(Name="Workflow", DbType="NText")] string workflow, [Parameter(Name="Designes", DbType="NText")] string designes)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { formId, workflow, designes });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowForms_Delete")]
        internal int UP_WorkflowForms_Delete([Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { formId });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowForms_Exists")]
        internal int UP_WorkflowForms_Exists([Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { formId });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowForms_Update")]
        internal int UP_WorkflowForms_Update([Parameter(Name="FormId", DbType="UniqueIdentifier")] Guid? formId, [Parameter(Name="Workflow", DbType="NText")] string workflow, [Parameter(Name="Designes", DbType="NText")] string designes)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { formId, workflow, designes });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Either date may be null and is passed as a null parameter.
        /// </summary>
        [Function(Name="dbo.UP_WorkflowTracking_ADD")]
        internal int UP_WorkflowTracking_ADD([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="Started", DbType="DateTime")] DateTime? started, [Parameter(Name="Finished", DbType="DateTime")] DateTime? finished)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, started, finished });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowTracking_Delete")]
        internal int UP_WorkflowTracking_Delete([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowTracking_Exists")]
        internal int UP_WorkflowTracking_Exists([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkflowTracking_Update")]
        internal int UP_WorkflowTracking_Update([Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, [Parameter(Name="Started", DbType="DateTime")] DateTime? started, [Parameter(Name="Finished", DbType="DateTime")] DateTime? finished)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workflowGuid, started, finished });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// WorkName is declared NVarChar(200) here. Declared sizes are set per procedure and should
        /// follow each procedure's own definition.
        /// </summary>
        [Function(Name="dbo.UP_WorkItems_ADD")]
        internal int UP_WorkItems_ADD([Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName, [Parameter(Name="Worktype", DbType="NVarChar(100)")] string worktype, [Parameter(Name="Description", DbType="NText")] string description, [Parameter(Name="Reason", DbType="NText")] string reason, [Parameter(Name="RequestAt", DbType="DateTime")] DateTime? requestAt, [Parameter(Name="Approved", DbType="Bit")] bool? approved, [Parameter(Name="Conclusion", DbType="NText")] string conclusion)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { 
            workName, worktype, description, reason, requestAt, approved, conclusion});
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkItems_Delete")]
        internal int UP_WorkItems_Delete([Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workName });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_WorkItems_Exists")]
        internal int UP_WorkItems_Exists([Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workName });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Unlike most wrappers this one is protected, not internal, so derived classes can call it
        /// but other types in the assembly cannot.
        /// </summary>
        [Function(Name="dbo.UP_UserActivitesWorkItems_Update")]
        protected int UP_UserActivitesWorkItems_Update([Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, [Parameter(Name="WorkName", DbType="NVarChar(200)")] string workName)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { activityGuid, workName });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Nineteen parameters. The values array below lists them in this exact order; WorkName is
        /// declared as NVarChar(100) for this procedure.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityAssignments_ADD")]
        internal int UP_UserActivityAssignments_ADD([Parameter(Name="AssigneID", DbType="UniqueIdentifier")] Guid? assigneID, 
        [Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, 
        [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, 
        [Parameter(Name="Worktype", DbType="NVarChar(100)")] string worktype, 
        [Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer, 
        [Parameter(Name="DoworkType", DbType="NVarChar(100)")] string doworkType, 
        [Parameter(Name="CauseName", DbType="NVarChar(200)")] string causeName, 
        [Parameter(Name="AssignedUser", DbType="NVarChar(100)")] string assignedUser, 
        [Parameter(Name="AssignedAt", DbType="DateTime")] DateTime? assignedAt, 
        [Parameter(Name="AssigningUser", DbType="NVarChar(100)")] string assigningUser, 
        [Parameter(Name="LimitAt", DbType="DateTime")] DateTime? limitAt, 
        [Parameter(Name="Notes", DbType="NText")] string notes, 
        [Parameter(Name="Auditor", DbType="NVarChar(100)")] string auditor, 
        [Parameter(Name="OptionId", DbType="UniqueIdentifier")] Guid? optionId, 
        [Parameter(Name="AuditOption", DbType="NVarChar(200)")] string auditOption, 
        [Parameter(Name="Condition", DbType="Image")] Binary condition, 
        [Parameter(Name="AuditAssigneds", DbType="NText")] string auditAssigneds,
        [Parameter(Name="CompleteAt", DbType="DateTime")] DateTime? completeAt)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { assigneID, activityGuid, workflowGuid, 
            worktype, workName, applyer, doworkType, causeName, 
            assignedUser, assignedAt, assigningUser, limitAt, notes, auditor, 
            optionId, auditOption, condition, auditAssigneds,completeAt});
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Parameter list identical to the ADD wrapper; keep both in step when the assignments
        /// schema changes.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityAssignments_Update")]
        internal int UP_UserActivityAssignments_Update([Parameter(Name="AssigneID", DbType="UniqueIdentifier")] Guid? assigneID,
        [Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, 
        [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, 
        [Parameter(Name="Worktype", DbType="NVarChar(100)")] string worktype, 
        [Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="Applyer", DbType="NVarChar(100)")] string applyer, 
        [Parameter(Name="DoworkType", DbType="NVarChar(100)")] string doworkType, 
        [Parameter(Name="CauseName", DbType="NVarChar(200)")] string causeName, 
        [Parameter(Name="AssignedUser", DbType="NVarChar(100)")] string assignedUser, 
        [Parameter(Name="AssignedAt", DbType="DateTime")] DateTime? assignedAt, 
        [Parameter(Name="AssigningUser", DbType="NVarChar(100)")] string assigningUser, 
        [Parameter(Name="LimitAt", DbType="DateTime")] DateTime? limitAt, 
        [Parameter(Name="Notes", DbType="NText")] string notes,
      [Parameter(Name="Auditor", DbType="NVarChar(100)")] string auditor, 
        [Parameter(Name="OptionId", DbType="UniqueIdentifier")] Guid? optionId, 
        [Parameter(Name="AuditOption", DbType="NVarChar(200)")] string auditOption,
        [Parameter(Name="Condition", DbType="Image")] Binary condition, 
        [Parameter(Name="AuditAssigneds", DbType="NText")] string auditAssigneds,
        [Parameter(Name="CompleteAt", DbType="DateTime")] DateTime? completeAt)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { assigneID, activityGuid, workflowGuid, 
            worktype, workName, applyer, doworkType, causeName, 
            assignedUser, assignedAt, assigningUser, limitAt, notes, auditor, 
            optionId, auditOption, condition, auditAssigneds,completeAt});
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Takes only AssigneID; the result is discarded by DeleteUserActivityAssignments.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityAssignments_Delete")]
        internal int UP_UserActivityAssignments_Delete([Parameter(Name="AssigneID", DbType="UniqueIdentifier")] Guid? assigneID)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { assigneID });
            return (int)result.ReturnValue;
        }

        [Function(Name="dbo.UP_UserActivityAssignments_Exists")]
        internal int UP_UserActivityAssignments_Exists([Parameter(Name="AssigneID", DbType="UniqueIdentifier")] Guid? assigneID)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { assigneID });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Public, unlike the other ADD wrappers, so code outside the assembly can call this
        /// procedure directly, bypassing SubmitChanges and the change tracker.
        /// </summary>
        [Function(Name="dbo.UP_WorkItemsTracking_ADD")]
        public int UP_WorkItemsTracking_ADD([Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId,
        [Parameter(Name="Worktype", DbType="NVarChar(50)")] string worktype, 
        [Parameter(Name="Description", DbType="NText")] string description, 
        [Parameter(Name="Reason", DbType="NText")] string reason, 
        [Parameter(Name="RequestAt", DbType="DateTime")] DateTime? requestAt, 
        [Parameter(Name="Approved", DbType="Bit")] bool? approved, 
        [Parameter(Name="Conclusion", DbType="NText")] string conclusion)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { workName, trackId, worktype, description, reason, requestAt, approved, conclusion});
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Same eight-parameter order as the ADD wrapper, with WorkName first and TrackId second.
        /// </summary>
        [Function(Name="dbo.UP_WorkItemsTracking_Update")]
        public int UP_WorkItemsTracking_Update([Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId,
        [Parameter(Name="Worktype", DbType="NVarChar(50)")] string worktype, 
        [Parameter(Name="Description", DbType="NText")] string description, 
        [Parameter(Name="Reason", DbType="NText")] string reason, 
        [Parameter(Name="RequestAt", DbType="DateTime")] DateTime? requestAt, 
        [Parameter(Name="Approved", DbType="Bit")] bool? approved, 
        [Parameter(Name="Conclusion", DbType="NText")] string conclusion)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { workName, trackId, worktype, description, reason, requestAt, approved, conclusion});
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Public as well; deleting through it does not update any WorkItemsTracking entity already
        /// loaded in this context.
        /// </summary>
        [Function(Name="dbo.UP_WorkItemsTracking_Delete")]
        public int UP_WorkItemsTracking_Delete([Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workName, trackId });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Public Exists wrapper; IsExistsWorkItemsTracking reads its result as true for values
        /// above zero.
        /// </summary>
        [Function(Name="dbo.UP_WorkItemsTracking_Exists")]
        public int UP_WorkItemsTracking_Exists([Parameter(Name="WorkName", DbType="NVarChar(100)")] string workName, 
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, new object[] { workName, trackId });
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Protected, with 25 parameters; UpdateUserActivityWorkItemTracking is the only caller in
        /// this class.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityWorkItemTracking_Update")]
        protected int UP_UserActivityWorkItemTracking_Update(
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId, 
        [Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, 
        [Parameter(Name="TrackedAt", DbType="DateTime")] DateTime? trackedAt, 
        [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, 
        [Parameter(Name="ActivityName", DbType="NVarChar(100)")] string activityName, 
        [Parameter(Name="ActivityTypeName", DbType="NVarChar(50)")] string activityTypeName, 
        [Parameter(Name="ActivityDescription", DbType="NText")] string activityDescription, 
        [Parameter(Name="StateName", DbType="NVarChar(50)")] string stateName, 
        [Parameter(Name="CauseName", DbType="NVarChar(100)")] string causeName, 
        [Parameter(Name="Config", DbType="Image")] Binary config, 
        [Parameter(Name="EventName", DbType="NVarChar(50)")] string eventName, 
        [Parameter(Name="Status", DbType="NVarChar(50)")] string status, 
        [Parameter(Name="NextState", DbType="NVarChar(100)")] string nextState, 
        [Parameter(Name="Applyer", DbType="NVarChar(50)")] string applyer, 
        [Parameter(Name="AssignedUsers", DbType="NText")] string assignedUsers, 
        [Parameter(Name="AssignedAt", DbType="DateTime")] DateTime? assignedAt, 
        [Parameter(Name="AssigningUser", DbType="NVarChar(50)")] string assigningUser, 
        [Parameter(Name="LimitAt", DbType="DateTime")] DateTime? limitAt, 
        [Parameter(Name="Notes", DbType="NText")] string notes, 
        [Parameter(Name="Auditor", DbType="NVarChar(50)")] string auditor, 
        [Parameter(Name="AuditOption", DbType="NVarChar(100)")] string auditOption, 
        [Parameter(Name="AuditAssigneds", DbType="NText")] string auditAssigneds,
        [Parameter(Name="CompleteAt", DbType="DateTime")] DateTime? completeAt,
        [Parameter(Name="Remarks", DbType="NText")] string remarks,
        [Parameter(Name="HasUndo", DbType="Bit")] bool? hasUndo)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { trackId, activityGuid, trackedAt, 
            workflowGuid, activityName, activityTypeName, activityDescription, 
            stateName, causeName, config, eventName, status, nextState, applyer, 
            assignedUsers, assignedAt, assigningUser, limitAt, notes, auditor, 
            auditOption, auditAssigneds,completeAt,remarks,hasUndo});
            return (int)result.ReturnValue;
        }

        /// <summary>
        /// Mirrors the Update wrapper's 25 parameters and their order; the argument array below
        /// must list them identically.
        /// </summary>
        [Function(Name="dbo.UP_UserActivityWorkItemTracking_ADD")]
        protected int UP_UserActivityWorkItemTracking_ADD(
        [Parameter(Name="TrackId", DbType="UniqueIdentifier")] Guid? trackId, 
        [Parameter(Name="ActivityGuid", DbType="UniqueIdentifier")] Guid? activityGuid, 
        [Parameter(Name="TrackedAt", DbType="DateTime")] DateTime? trackedAt, 
        [Parameter(Name="WorkflowGuid", DbType="UniqueIdentifier")] Guid? workflowGuid, 
        [Parameter(Name="ActivityName", DbType="NVarChar(100)")] string activityName, 
        [Parameter(Name="ActivityTypeName", DbType="NVarChar(50)")] string activityTypeName, 
        [Parameter(Name="ActivityDescription", DbType="NText")] string activityDescription, 
        [Parameter(Name="StateName", DbType="NVarChar(50)")] string stateName, 
        [Parameter(Name="CauseName", DbType="NVarChar(100)")] string causeName, 
        [Parameter(Name="Config", DbType="Image")] Binary config, 
        [Parameter(Name="EventName", DbType="NVarChar(50)")] string eventName, 
        [Parameter(Name="Status", DbType="NVarChar(50)")] string status, 
        [Parameter(Name="NextState", DbType="NVarChar(100)")] string nextState, 
        [Parameter(Name="Applyer", DbType="NVarChar(50)")] string applyer, 
        [Parameter(Name="AssignedUsers", DbType="NText")] string assignedUsers, 
        [Parameter(Name="AssignedAt", DbType="DateTime")] DateTime? assignedAt, 
        [Parameter(Name="AssigningUser", DbType="NVarChar(50)")] string assigningUser, 
        [Parameter(Name="LimitAt", DbType="DateTime")] DateTime? limitAt, 
        [Parameter(Name="Notes", DbType="NText")] string notes, 
        [Parameter(Name="Auditor", DbType="NVarChar(50)")] string auditor, 
        [Parameter(Name="AuditOption", DbType="NVarChar(100)")] string auditOption, 
        [Parameter(Name="AuditAssigneds", DbType="NText")] string auditAssigneds,
        [Parameter(Name="CompleteAt", DbType="DateTime")] DateTime? completeAt,
        [Parameter(Name="Remarks", DbType="NText")] string remarks,
        [Parameter(Name="HasUndo", DbType="Bit")] bool? hasUndo)
        {
            MethodInfo methodInfo = (MethodInfo) MethodInfo.GetCurrentMethod();
            IExecuteResult result = base.ExecuteMethodCall(this, methodInfo, 
            new object[] { trackId, activityGuid, trackedAt, 
            workflowGuid, activityName, activityTypeName, activityDescription, 
            stateName, causeName, config, eventName, status, nextState, applyer, 
            assignedUsers, assignedAt, assigningUser, limitAt, notes, auditor, 
            auditOption, auditAssigneds,completeAt,remarks,hasUndo});
            return (int)result.ReturnValue;
        }
    }
}
