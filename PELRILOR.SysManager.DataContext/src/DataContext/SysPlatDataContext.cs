/*
 * Maps the system-platform tables and stored procedures for LINQ to SQL and adds immediate writes
 * on top of them. Every Insert, Update, Delete, Save and IsExits overload funnels single objects
 * into Execute. Execute reads the attribute mapping of the object's runtime type and builds one
 * parameterized command keyed on the primary key. Collections, including nested ones, are unrolled
 * element by element, and each element is its own round trip. Save runs the count query first,
 * then an UPDATE or an INSERT. Update and tracked deletes also touch the context's cached
 * entities, so later queries match the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;
using PELRILOR.Common;
using PELRILOR.SysManager.DataContext.Properties;
using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager.DataContext
{
    /// <summary>
    /// 系统平台(人员、组织、岗位、级别、菜单、权限、数据限制、日志、消息)的LINQ to SQL数据上下文。
    /// IContext的增删改存立即写入数据库：每条记录按映射的主键生成带参数的INSERT/UPDATE/DELETE语句；
    /// 更新后本上下文缓存的同键记录按数据库刷新，删除本上下文跟踪的记录则交给SubmitChanges，使缓存与数据库一致。
    /// </summary>
    [Serializable]
    public class SysPlatDataContext : System.Data.Linq.DataContext, IContext
    {
        /// <summary>
        /// Shared by every instance, so the attribute mapping is built once rather than per
        /// context; all three constructors pass it to the base class.
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();
        private const string ConnectionKey = "PELRILOR.SysManager.DataContext.Properties.Settings.ECellConnectionString";

        /// <summary>
        /// 配置文件connectionStrings中的同名连接串优先，没有时取Settings的默认值
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[ConnectionKey];
                return setting != null ? setting.ConnectionString : Settings.Default.ECellConnectionString;
            }
        }

        public SysPlatDataContext()
            : base(ConnectionString, mappingSource)
        {
        }

        public SysPlatDataContext(string connection)
            : base(connection, mappingSource)
        {
        }

        public SysPlatDataContext(IDbConnection connection)
            : base(connection, mappingSource)
        {
        }

        #region 数据表

        public Table<PersonInfo> PersonInfo { get { return this.GetTable<PersonInfo>(); } }
        public Table<OrganizationInfo> OrganizationInfo { get { return this.GetTable<OrganizationInfo>(); } }
        public Table<PostInfo> PostInfo { get { return this.GetTable<PostInfo>(); } }
        public Table<LevelInfo> LevelInfo { get { return this.GetTable<LevelInfo>(); } }
        public Table<UserPost> UserPost { get { return this.GetTable<UserPost>(); } }
        public Table<GrpUser> GrpUser { get { return this.GetTable<GrpUser>(); } }
        public Table<MenuInfo> MenuInfo { get { return this.GetTable<MenuInfo>(); } }
        public Table<MenuAdapter> MenuAdapters { get { return this.GetTable<MenuAdapter>(); } }
        public Table<RightInfo> RightInfo { get { return this.GetTable<RightInfo>(); } }
        public Table<UserRight> UserRights { get { return this.GetTable<UserRight>(); } }
        public Table<PostRight> PostRights { get { return this.GetTable<PostRight>(); } }
        public Table<OrgRight> OrgRights { get { return this.GetTable<OrgRight>(); } }
        public Table<LevelRight> LevelRights { get { return this.GetTable<LevelRight>(); } }
        public Table<RightDesignViewInfo> RightDesignViewInfos { get { return this.GetTable<RightDesignViewInfo>(); } }
        public Table<DataRestrictInfo> DataRestrictInfos { get { return this.GetTable<DataRestrictInfo>(); } }
        public Table<ExternalRestrictInfo> ExternalRestrictInfos { get { return this.GetTable<ExternalRestrictInfo>(); } }
        public Table<DataRightState> DataRightStates { get { return this.GetTable<DataRightState>(); } }
        public Table<DictionaryInfo> DictionaryInfos { get { return this.GetTable<DictionaryInfo>(); } }
        public Table<LogInfo> LogInfos { get { return this.GetTable<LogInfo>(); } }
        public Table<MessagerInfo> MessagerInfo { get { return this.GetTable<MessagerInfo>(); } }
        public Table<ReceiveBoxInfo> ReceiveBoxInfo { get { return this.GetTable<ReceiveBoxInfo>(); } }
        public Table<SendBoxInfo> SendBoxInfo { get { return this.GetTable<SendBoxInfo>(); } }
        public Table<AccessoryInfo> AccessoryInfo { get { return this.GetTable<AccessoryInfo>(); } }

        #endregion

        #region IContext 成员

        public System.Data.Linq.DataContext Context
        {
            get { return this; }
        }

        public void Delete<T>(IEnumerable<T> data) { this.Delete((IEnumerable)data); }
        /// <summary>
        /// Each element is deleted and committed on its own, so a failure part-way leaves the
        /// earlier elements already removed.
        /// </summary>
        public void Delete(IEnumerable data) { foreach (object item in data) this.Delete(item); }
        public void Delete<T>(T item) { this.Delete((object)item); }
        public void Delete(object item)
        {
            // A collection passed as a single object is unrolled here, so nested collections reach
            // the per-item path at any depth.
            if (item is IEnumerable)
            {
                this.Delete((IEnumerable)item);
                return;
            }
            ITable table = this.TableOf(item);
            // A null original state means the context is not tracking this instance. A tracked
            // instance is removed through the change tracker, which also drops it from the cache,
            // and the key-based DELETE below then affects zero rows.
            if (table.GetOriginalEntityState(item) != null)
            {
                table.DeleteOnSubmit(item);
                // SubmitChanges here also commits any other pending changes this context holds,
                // not only this deletion.
                this.SubmitChanges();
            }
            // 按键删除：缓存的是同键的另一份记录时（实体按键比较），上面删不掉行
            this.Execute(item, ContextHelper.Opter.Delete);
        }

        public void Insert<T>(IEnumerable<T> data) { this.Insert((IEnumerable)data); }
        public void Insert(IEnumerable data) { foreach (object item in data) this.Insert(item); }
        public void Insert<T>(T item) { this.Insert((object)item); }
        public void Insert(object item)
        {
            if (item is IEnumerable)
                this.Insert((IEnumerable)item);
            else
                this.Execute(item, ContextHelper.Opter.Insert);
        }

        public bool IsExits<T>(T item) { return this.IsExits((object)item); }
        /// <summary>
        /// Execute returns COUNT(*) of the rows matching the key, so any count above zero means the
        /// row exists.
        /// </summary>
        public bool IsExits(object item) { return this.Execute(item, ContextHelper.Opter.IsExists) > 0; }

        public void Save<T>(IEnumerable<T> data) { this.Save((IEnumerable)data); }
        public void Save(IEnumerable data) { foreach (object item in data) this.Save(item); }
        public void Save<T>(T item) { this.Save((object)item); }
        public void Save(object item)
        {
            if (item is IEnumerable)
            {
                this.Save((IEnumerable)item);
                return;
            }
            // The existence check and the write are separate commands, so Save costs two round
            // trips: a count of 0 leads to INSERT and a count of 1 leads to UPDATE.
            if (this.IsExits(item))
                this.Update(item);
            else
                this.Insert(item);
        }

        public void Update<T>(IEnumerable<T> data) { this.Update((IEnumerable)data); }
        public void Update(IEnumerable data) { foreach (object item in data) this.Update(item); }
        public void Update<T>(T item) { this.Update((object)item); }
        public void Update(object item)
        {
            if (item is IEnumerable)
                this.Update((IEnumerable)item);
            else
                this.Execute(item, ContextHelper.Opter.Update);
        }

        private ITable TableOf(object item)
        {
            // GetTable needs the root of an inheritance hierarchy, so a derived entity is looked
            // up through its InheritanceRoot type.
            return this.GetTable(this.Mapping.GetMetaType(item.GetType()).InheritanceRoot.Type);
        }

        /// <summary>
        /// 按映射生成一条带参数的语句并执行：主键列作为WHERE条件，其余映射列作为插入或更新的值
        /// (数据库生成的列不写入；空值直接写NULL，因为LINQ to SQL不接受无类型的空参数)。IsExists返回按主键找到的行数，其余返回受影响的行数。
        /// </summary>
        private int Execute(object item, ContextHelper.Opter opter)
        {
            // The runtime type is mapped, not the declared one, so a derived entity writes its own
            // columns and its own discriminator.
            MetaType type = this.Mapping.GetMetaType(item.GetType());
            List<object> values = new List<object>();
            // Every non-null value is appended to values and replaced by its index placeholder.
            // Placeholder numbers therefore follow the order in which param is called: {0} for the
            // first non-null value, {1} for the next.
            Func<MetaDataMember, string> param = m =>
            {
                // A discriminator column is written from the mapped type's inheritance code rather
                // than from the property, so the row always matches the object's runtime type.
                object value = m.IsDiscriminator && type.HasInheritanceCode ? type.InheritanceCode : m.MemberAccessor.GetBoxedValue(item);
                if (value == null)
                    return "NULL";
                values.Add(value is Binary ? ((Binary)value).ToArray() : value);
                return "{" + (values.Count - 1) + "}";
            };
            // Each dot-separated part is bracketed, so dbo.MenuInfo becomes [dbo].[MenuInfo].
            string table = "[" + type.Table.TableName.Replace(".", "].[") + "]";
            // Key columns, database-generated columns and associations never appear in SET; keys
            // go only to WHERE, except on INSERT.
            List<MetaDataMember> columns = type.PersistentDataMembers.Where(m => !m.IsAssociation && !m.IsPrimaryKey && !m.IsDbGenerated).ToList();
            string sql;
            switch (opter)
            {
                case ContextHelper.Opter.Insert:
                    // Non-generated keys are put first, so an INSERT lists them ahead of the other
                    // columns. LogInfo's IDENTITY Id is left out entirely, and the database
                    // assigns it.
                    columns.InsertRange(0, type.IdentityMembers.Where(m => !m.IsDbGenerated));
                    sql = "INSERT INTO " + table + " (" + string.Join(", ", columns.Select(m => "[" + m.MappedName + "]")) + ") VALUES ("
                        + string.Join(", ", columns.Select(param).ToArray()) + ")";
                    // INSERT needs no WHERE, so it returns here with the affected row count.
                    return this.ExecuteCommand(sql, values.ToArray());
                case ContextHelper.Opter.Update:
                    // For a DictionaryInfo with value v, this yields SET [DictValue] = {0}, and
                    // the WHERE below adds [DictName] = {1} AND [DictKey] = {2}. With a null value
                    // it becomes SET [DictValue] = NULL, and the keys take {0} and {1}.
                    sql = "UPDATE " + table + " SET " + string.Join(", ", columns.Select(m => "[" + m.MappedName + "] = " + param(m)).ToArray());
                    break;
                case ContextHelper.Opter.Delete:
                    sql = "DELETE FROM " + table;
                    break;
                default:
                    sql = "SELECT COUNT(*) FROM " + table;
                    break;
            }
            // Kept as a lambda so that the key condition can be rebuilt. Each call appends the key
            // values to values again, so the indices depend on what values holds at that moment.
            Func<string> where = () => " WHERE " + string.Join(" AND ", type.IdentityMembers.Select(m => "[" + m.MappedName + "] = " + param(m)).ToArray());
            sql += where();
            if (opter == ContextHelper.Opter.IsExists)
                return this.ExecuteQuery<int>(sql, values.ToArray()).First();
            int count = this.ExecuteCommand(sql, values.ToArray());
            if (opter == ContextHelper.Opter.Update)
            {
                // 本上下文缓存的同键记录按新值刷新，之后的查询不会读到旧值
                values.Clear();
                // With a tracked instance for that key, re-reading the row as the root type
                // returns the cached instance, and Refresh with OverwriteCurrentValues copies the
                // new column values into it. ToList completes the query before any refresh runs.
                foreach (object cached in this.ExecuteQuery(type.InheritanceRoot.Type, "SELECT * FROM " + table + where(), values.ToArray()).Cast<object>().ToList())
                    this.Refresh(RefreshMode.OverwriteCurrentValues, cached);
            }
            return count;
        }

        #endregion

        #region 存储过程

        [Function(Name = "dbo.MenuTree_Add")]
        public int MenuTree_Add([Parameter(DbType = "UniqueIdentifier")] Guid? OwnerID, [Parameter(DbType = "Int")] int? OwnerType, [Parameter(DbType = "UniqueIdentifier")] Guid? GroupID)
        {
            // ExecuteMethodCall reads this method's Function and Parameter attributes through
            // reflection, so the C# parameter names and their order must stay in step with the
            // procedure. ReturnValue here is the procedure's integer return code.
            return (int)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), OwnerID, OwnerType, GroupID).ReturnValue;
        }

        [Function(Name = "dbo.MenuTree_RemoveOwner")]
        public int MenuTree_RemoveOwner([Parameter(DbType = "UniqueIdentifier")] Guid? OwnerID)
        {
            return (int)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), OwnerID).ReturnValue;
        }

        [Function(Name = "dbo.MenuTree_RemoveGroup")]
        public int MenuTree_RemoveGroup([Parameter(DbType = "UniqueIdentifier")] Guid? GroupID)
        {
            return (int)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), GroupID).ReturnValue;
        }

        [Function(Name = "dbo.MenuTree_GetGroups")]
        public ISingleResult<MenuTreeResult> MenuTree_GetGroups()
        {
            // The ISingleResult can be enumerated only once, so a caller that needs several passes
            // must copy it first.
            return (ISingleResult<MenuTreeResult>)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod()).ReturnValue;
        }

        [Function(Name = "dbo.MenuTree_GetOwnerByGroupID")]
        public ISingleResult<MenuTreeResult> MenuTree_GetOwnerByGroupID([Parameter(DbType = "UniqueIdentifier")] Guid? GroupID)
        {
            return (ISingleResult<MenuTreeResult>)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), GroupID).ReturnValue;
        }

        [Function(Name = "dbo.MenuTree_GetOwnerTypeByID")]
        public ISingleResult<MenuTreeResult> MenuTree_GetOwnerTypeByID([Parameter(DbType = "UniqueIdentifier")] Guid? OwnerID)
        {
            return (ISingleResult<MenuTreeResult>)this.ExecuteMethodCall(this, (MethodInfo)MethodBase.GetCurrentMethod(), OwnerID).ReturnValue;
        }

        #endregion
    }

    /// <summary>
    /// MenuTree_*存储过程返回的行；各过程只返回其中用到的列。
    /// </summary>
    public class MenuTreeResult
    {
        [Column(DbType = "UniqueIdentifier")]
        public Guid OwnerID { get; set; }
        [Column(DbType = "Int")]
        public int? OwnerType { get; set; }
        [Column(DbType = "UniqueIdentifier")]
        public Guid? GroupID { get; set; }
    }
}
