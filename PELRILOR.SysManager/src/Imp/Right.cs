/*
 * Stores permission records (RightInfo) and assigns them to users, organizations, posts and
 * levels. It also keeps one process-wide tree of all rights in the static RightMap. The nested
 * RightCommand does inserts, updates and cascading deletes through the shared data context. The
 * constructor hands that command and this instance to the tree builder, whose trees come from
 * CreateRoot, GetRoot and GetChilds. Lookup methods read assignment rows in a fresh context and
 * then expand each right through RightMap, so the first lookup builds the map. The Save*Rights
 * methods copy template subtrees, prefix their codes with an id via SetRight and attach them under
 * setting nodes in RightMap; RefreshMap drops the cached tree so the next read rebuilds it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using System.Data.Linq;
using log4net;
using System.Linq.Expressions;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 权限管理实现。
    /// </summary>
    [Serializable]
    public class Right : IRight, IDbQuery<RightInfo, string>, ITreeCreator<RightInfo>, IRightAssign
    {
        private static ILog log = LogManager.GetLogger(typeof(Right));

        /// <summary>
        /// Write side for RightInfo rows, bound to one data context and one IDataRestrict. Removing
        /// a right first deletes every level, organization, post and user assignment and every data
        /// restriction carrying its code, and only then deletes the right itself.
        /// </summary>
        private class RightCommand : ILinqCommand<RightInfo>
        {
            private SysPlatDataContext dao;

            private IDataRestrict _DataRestrict;

            public RightCommand(SysPlatDataContext dao, IDataRestrict restrict)
            {
                this.dao = dao;
                _DataRestrict = restrict;
            }

            #region ILinqCommand<RightInfo> 成员

            /// <summary>
            /// Returns the context given to the constructor, which is the owning Right instance's
            /// shared context.
            /// </summary>
            public System.Data.Linq.DataContext Context
            {
                get { return dao; }
            }

            #endregion

            #region ICommand<RightInfo> 成员

            public void Save(RightInfo item)
            {
                dao.Save<RightInfo>(item);
            }

            public void Save(IEnumerable<RightInfo> data)
            {
                dao.Save<RightInfo>(data);
            }

            public void Remove(RightInfo item)
            {
                // Dependent rows are matched by exact Code and deleted before the RightInfo row.
                // Restrictions are removed through IDataRestrict rather than a direct Delete.
                dao.Delete<LevelRight>(dao.LevelRights.Where(a => a.Code == item.Code).ToList());
                dao.Delete<OrgRight>(dao.OrgRights.Where(a => a.Code == item.Code).ToList());
                dao.Delete<PostRight>(dao.PostRights.Where(a => a.Code == item.Code).ToList());
                dao.Delete<UserRight>(dao.UserRights.Where(a => a.Code == item.Code).ToList());
                _DataRestrict.Remove(dao.DataRestrictInfos.Where(a => a.Code == item.Code).ToList());
                dao.Delete<RightInfo>(item);
            }

            public void Remove(IEnumerable<RightInfo> data)
            {
                log.Info("开始删除权限！");
                // With null data no dependent rows are touched; the bulk delete below still runs.
                if (data != null)
                {
                    foreach (var item in data)
                    {
                        dao.Delete<LevelRight>(dao.LevelRights.Where(a => a.Code == item.Code).ToList());
                        dao.Delete<OrgRight>(dao.OrgRights.Where(a => a.Code == item.Code).ToList());
                        dao.Delete<PostRight>(dao.PostRights.Where(a => a.Code == item.Code).ToList());
                        dao.Delete<UserRight>(dao.UserRights.Where(a => a.Code == item.Code).ToList());
                        _DataRestrict.Remove(dao.DataRestrictInfos.Where(a => a.Code == item.Code).ToList());
                    }
                }

                // All rights in the sequence are deleted in one call, after the cleanup of every
                // item's dependent rows.
                dao.Delete<RightInfo>(data);
                log.Info("删除权限完成！");
            }

            public void Add(RightInfo item)
            {
                dao.Insert<RightInfo>(item);
            }

            public void Add(IEnumerable<RightInfo> data)
            {
                dao.Insert<RightInfo>(data);
            }

            public void Update(RightInfo item)
            {
                dao.Update<RightInfo>(item);
            }

            public void Update(IEnumerable<RightInfo> data)
            {
                dao.Update<RightInfo>(data);
            }

            #endregion

            #region object 成员

            /// <summary>
            /// Any other RightCommand instance compares equal, whatever context or restriction
            /// object it holds.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (object.ReferenceEquals(this, obj))
                    return true;

                if (obj == null || obj.GetType() != this.GetType())
                    return false;

                RightCommand other = (RightCommand)obj;

                if (other == null)
                    return false;

                return true;
            }

            public override int GetHashCode()
            {
                return 27 * 57 * this.dao.GetHashCode();
            }

            #endregion
        }

        /// <summary>
        /// Shared context taken from DaoHelper. The command and all assignment methods write
        /// through it, while the read methods open their own SysPlatDataContext in a using block
        /// and dispose it.
        /// </summary>
        protected SysPlatDataContext dao = DaoHelper.Context;

        private RightCommand command;

        private IComponentBuilder<RightInfo> _builder;

        /// <summary>
        /// Handed to the command as well, so cascading deletes and the clearDataRightSwitch calls
        /// in the Save methods use the same instance.
        /// </summary>
        private IDataRestrict _DataRestrict = new DataRestrict();

        /// <summary>
        /// Lock object for the process-wide right map.
        /// </summary>
        private static object key = new object();
        /// <summary>
        /// Cached right tree for the whole process. Null means it has not been built yet or was
        /// dropped by RefreshMap; it is guarded by key.
        /// </summary>
        private static IComponent<RightInfo> _staticRightMap;

        public Right()
        {
            // Reading Command here creates the RightCommand and stores it in command, which
            // CreateRoot later uses directly without the property. This instance goes to the
            // builder alongside it, and its CreateRoot, GetRoot and GetChilds implement
            // ITreeCreator.
            _builder = new CmdComponentBuilder<RightInfo>(Command, this);
        }

        #region ICmdProvider<RightInfo> 成员

        public virtual ILinqCommand<RightInfo> Command
        {
            get
            {
                // Created on first read and reused afterwards; it shares dao and _DataRestrict
                // with this instance.
                if (command == null)
                {
                    command = new RightCommand(dao, _DataRestrict);
                }
                return command;
            }
        }

        #endregion

        #region IRight 成员
        /// <summary>
        /// Expands each right into the list that its RightMap node yields through ToList. A right
        /// missing from the map contributes nothing. Overlapping results are not de-duplicated, so
        /// a right reached from two inputs appears twice. Reading RightMap builds the shared tree
        /// if it is not loaded yet.
        /// </summary>
        private List<RightInfo> getFullRights(List<RightInfo> rights)
        {
            List<RightInfo> fullright = new List<RightInfo>();
            IComponent<RightInfo> node;
            foreach (var item in rights)
            {
                node = RightMap.Find(item);
                if (node != null)
                    fullright.AddRange(node.ToList());
            }
            return fullright;
        }

        /// <summary>
        /// 获取个人权限
        /// </summary>
        /// <param name="person">个人</param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public virtual IList<RightInfo> GetPersonRights(PersonInfo person, bool flag)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // A null person yields an empty list before any query runs.
                if (person == null)
                {
                    return new List<RightInfo>();
                }

                // Joins the user's assignment rows to RightInfo by Code, keeping only rows whose
                // Flags equals flag, then expands them through RightMap.
                var data = from da in dao.UserRights
                           from rights in dao.RightInfo
                           where da.Userid == person.Userid && da.Flags == flag && da.Code == rights.Code
                           select rights;

                return getFullRights(data.ToList());
            }
        }

        /// <summary>
        /// 获取组织权限
        /// </summary>
        /// <param name="organization"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public virtual IList<RightInfo> GetOrganizationRights(OrganizationInfo organization, bool flag)
        {
            List<RightInfo> empty = new List<RightInfo>();

            // Unlike the other lookups, the null check runs before any context is opened.
            if (organization == null)
            {
                return empty;
            }

            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Direct assignments of the organization itself, whatever their WithChild value.
                var data = from da in dao.OrgRights
                           from rights in dao.RightInfo
                           where da.OrgId == organization.Id && da.Code == rights.Code && da.Flags == flag
                           select rights;

                var temp = data.ToList();
                // If the organization is not in the organization map, only the direct rows are
                // returned, without the RightMap expansion done below.
                IComponent<OrganizationInfo> node = Organization.OrganizationFullMap.Find(organization);
                if (node == null)
                {
                    return temp;
                }
                // Walks from the organization itself upward and adds rows marked WithChild for
                // each node visited. The loop stops at the node with no parent, so that top node
                // is not queried. Example: for the chain Top > A > B starting at B, the WithChild
                // rows of B and A are added.
                while (node.Parent != null)
                {
                    temp.AddRange((from da in dao.OrgRights
                                   from rights in dao.RightInfo
                                   where da.OrgId == node.DataItem.Id && da.Code == rights.Code && da.Flags == flag && da.WithChild == true
                                   select rights).ToList());
                    node = node.Parent;
                }

                // Distinct uses RightInfo equality to drop rights found at several levels, then
                // the list is expanded through RightMap like the other lookups.
                temp = temp.Distinct().ToList();
                return getFullRights(temp);
            }
        }

        #endregion

        /// <summary>
        /// 获取机构权限
        /// </summary>
        /// <param name="Level">机构权限</param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public virtual IList<RightInfo> GetLevelRights(LevelInfo Level,bool flag)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // A null level yields an empty list; otherwise rows match on LevelId and Flags and
                // are expanded through RightMap.
                if (Level == null)
                {
                    return new List<RightInfo>();
                }

                var data = from da in dao.LevelRights
                           from rights in dao.RightInfo
                           where da.LevelId == Level.Id && da.Code == rights.Code && da.Flags == flag
                           select rights;

                return getFullRights(data.ToList());
            }
        }

        /// <summary>
        /// 获取岗位权限
        /// </summary>
        /// <param name="post"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public virtual IList<RightInfo> GetPostRights(PostInfo post, bool flag)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // A null post yields an empty list; otherwise rows match on PostId and Flags and
                // are expanded through RightMap.
                if (post == null)
                {
                    return new List<RightInfo>();
                }

                var data = from da in dao.PostRights
                           from rights in dao.RightInfo
                           where da.PostId == post.Id && da.Code == rights.Code && da.Flags == flag
                           select rights;

                return getFullRights(data.ToList());
            }
        }

        public void ClearRight(Guid formid)
        {
            // Matches by substring, so every right whose code contains the form id text is removed
            // from the cached map. SetRight puts that text at the front of generated codes. Update
            // on the map runs once, after all removals.
            List<RightInfo> rights = DaoHelper.Context.RightInfo.Where(a => a.Code.Contains(formid.ToString())).ToList();
            foreach (var item in rights)
            {
                RightMap.RemoveDataItem(item);
            }
            RightMap.Update();
        }

        /// <summary>
        /// 获取权限
        /// </summary>
        /// <param name="Id">权限Id对象</param>
        /// <returns></returns>
		public virtual RightInfo getInstance(string Id)
		{
			RightInfo info = null;

            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                try
                {
                    // Single throws InvalidOperationException when no row or more than one row
                    // matches. That exception is caught, so the method returns null in both cases;
                    // any other exception propagates.
                    info = dao.RightInfo.Single(a => a.Code == Convert.ToString(Id));
                }
                catch (System.InvalidOperationException)
                {
                    //do nothing;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            } 
			return info;
		}

        /// <summary>
        /// 获取所有权限
        /// </summary>
        /// <returns></returns>
        public virtual IList<RightInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // The list is materialized before the context is disposed, so the returned rows no
                // longer need it.
                return dao.RightInfo.ToList<RightInfo>();
            }
        }

        /// <summary>
        /// 建立权限树。
        /// </summary>
        /// <returns></returns>
        public IComponent<RightInfo> BuildTree()
        {
            // Delegates to the current builder, which SetBuilder can replace.
            return _builder.DefaultTree();
        }

        /// <summary>
        /// 建立权限树。
        /// </summary>
        /// <returns></returns>
        public IComponent<RightInfo> BuildTree(RightInfo root)
        {
            return _builder.DefaultTree(root);
        }

        /// <summary>
        /// Later BuildTree calls, including those inside the Save*Rights methods, use the builder
        /// set here.
        /// </summary>
        public void SetBuilder(IComponentBuilder<RightInfo> builder)
        {
            _builder = builder;
        }

        /// <summary>
        /// 创建树根
        /// </summary>
        /// <returns></returns>
        public RightInfo CreateRoot()
        {
            RightInfo root = null;
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // The root is the row whose code is the AllRight name. If it is missing, it is
                // created with a display name and inserted through command, which the constructor
                // has already initialized.
                root = dao.RightInfo.Where(a => a.Code == Rights.AllRight.ToString()).FirstOrDefault();

                if (root == null)
                {
                    root = new RightInfo()
                    {
                        Code = Rights.AllRight.ToString(),
                        Name = "所有权限"
                    };
                    command.Add(root);
                }
            }
            return root;
        }

        /// <summary>
        /// 获取当前树根
        /// </summary>
        /// <returns></returns>
		public RightInfo GetRoot(RightInfo root)
		{
			RightInfo info = null;

            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // If the given root is not stored, the same object is returned marked
                // DataState.New instead of null.
                info = dao.RightInfo.Where(a => a.Code == root.Code).FirstOrDefault();

                if (info == null)
                {
                    root.DataState = DataState.New;
                    info = root;
                }
            }
			return info;
		}

        /// <summary>
        /// 获取所有子权限
        /// </summary>
        /// <param name="parent">父权限</param>
        /// <returns></returns>
		public IList<RightInfo> GetChilds(RightInfo parent)
		{
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Tree links use codes: children are rows whose Parentid equals the parent's Code.
                return dao.RightInfo.Where(a => a.Parentid == parent.Code).ToList<RightInfo>();
            }
		}

        /// <summary>
        /// 获取拥有指定权限的人。
        /// </summary>
        /// <param name="isAnd"></param>
        /// <param name="rights"></param>
        /// <returns></returns>
        public IList<PersonInfo> PersonHasRights(bool isAnd, params string[] rights)
        {
            // A null or empty code list returns an empty list without querying.
            if (rights == null || rights.Count() < 1)
                return new List<PersonInfo>();
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                Expression exrProperty = null;
                // Single parameter shared by every per-code predicate, so they can be combined
                // into one lambda.
                ParameterExpression param = Expression.Parameter(typeof(UserRight), "a");
                Expression extValue = null;
                Expression extTarget = null;
                Expression itemProperty = null;
                // For each code, a predicate Code == code & Flags == true is built and combined
                // with Or. For example, codes "A","B" give (Code=="A" & Flags) | (Code=="B" & Flags).
                // With isAnd, only users holding every listed code are kept afterwards.
                foreach (var item in rights)
                {
                    extTarget = Expression.Constant(item, typeof(String));
                    Expression extSource = Expression.Property(param, "Code");
                    extValue = Expression.Equal(extSource, extTarget);

                    Expression targetValue = Expression.Constant(true, typeof(bool));
                    Expression sourceValue = Expression.Property(param, "Flags");
                    Expression flagEqual = Expression.Equal(sourceValue, targetValue);

                    itemProperty = Expression.And(extValue, flagEqual);
                    if (exrProperty == null)
                        exrProperty = itemProperty;
                    else
                    {
                        if (isAnd == true)
                        {
                            exrProperty = Expression.Or(exrProperty, itemProperty);
                        }
                        else
                        {
                            exrProperty = Expression.Or(exrProperty, itemProperty);
                        }
                    }
                }
                // The combined predicate becomes a typed lambda that LINQ to SQL translates into
                // the WHERE clause.
                Expression<Func<UserRight, bool>> lambd1 = Expression.Lambda<Func<UserRight, bool>>(exrProperty, new ParameterExpression[]
                { param });
                IQueryable<UserRight> matched = dao.UserRights.Where(lambd1);
                if (isAnd == true)
                {
                    // Example: codes "A","B","A" give needed 2. A user with rows for A and B is
                    // kept, and a user with only A is dropped, because only distinct codes per
                    // user are counted.
                    int needed = rights.Distinct().Count();
                    var ids = matched.GroupBy(u => u.Userid).Where(g => g.Select(u => u.Code).Distinct().Count() == needed).Select(g => g.Key).ToList();
                    matched = matched.Where(u => ids.Contains(u.Userid));
                }
                // Joins to PersonInfo by Userid. A person is returned once per matching UserRight
                // row, so with several codes the same person can appear more than once.
                var persons=from ur in matched from ps in dao.PersonInfo where ur.Userid == ps.Userid select ps;
                return persons.ToList<PersonInfo>();
            }
        }

        /// <summary>
        /// Sets the state string on the node and recursively on every descendant. Only the
        /// in-memory tree changes here; saving is left to the caller.
        /// </summary>
        private void setRightOpent(IComponent<RightInfo> node, string state)
        {
            node.DataItem.State = state;
            log.Info(node.DataItem.Code + "权限状态置为:" + state);

            foreach (var item in node.Child)
            {
                log.Info(item.DataItem.Code + "权限状态置为:" + state);
                setRightOpent(item, state);
            }
        }

        /// <summary>
        /// 权限开关
        /// </summary>
        /// <param name="settings">权限标示与权限状态，开启/关闭</param>
        public void RightSwitch(Dictionary<string, RightState> settings)
        {
            IComponent<RightInfo> item;
            // Codes not found in RightMap are skipped, and the enum value is stored as its name.
            // Update on the map runs once after all settings are applied.
            foreach (var setting in settings.Keys)
            {
                item = RightMap.FindByDataId(setting);
                if (item != null)
                    setRightOpent(item, settings[setting].ToString());
            }
            RightMap.Update();
        }

        /// <summary>
        /// 分配权限
        /// </summary>
        /// <param name="person">分配对象</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">添加/删除</param>
        public void AssignRight(PersonInfo person, RightInfo right, bool flag)
        {
            // A null person is ignored. The row is saved with Flags equal to flag, so the same
            // call records either value of flag for that user and code.
            if (person == null)
            {
                return;
            }
            UserRight userright = new UserRight();
            userright.Code = right.Code;
            userright.Userid = person.Userid;
            userright.Flags = flag;
            dao.Save<UserRight>(userright);
        }

        public void AssignRights(PersonInfo person, IEnumerable<RightInfo> data, bool flag)
        {
            if (person == null)
            {
                return;
            }
            // Converts returns one row per right; the null check above returns before any
            // conversion.
            dao.Save<UserRight>(Converts(person, data, flag));
        }

        public void RemoveRight(PersonInfo person, RightInfo right)
        {
            // Builds a row holding only Code and Userid and hands it to Delete; Flags stays at its
            // default.
            UserRight userright = new UserRight();
            userright.Code = right.Code;
            userright.Userid = person.Userid;
            dao.Delete<UserRight>(userright);
        }

        public void RemoveRights(PersonInfo person, IEnumerable<RightInfo> data)
        {
            // Rows are built with flag false; a null person gives an empty list to Delete.
            dao.Delete<UserRight>(Converts(person, data, false));
        }

        /// <summary>
        /// 将指定的权限转换成用户权限
        /// </summary>
        /// <param name="person"></param>
        /// <param name="rights"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<UserRight> Converts(PersonInfo person, IEnumerable<RightInfo> rights, bool flag)
        {
            // Builds one unsaved UserRight per right, with the given user and flag. A null person
            // gives an empty list.
            List<UserRight> uright = new List<UserRight>();

            if (person == null)
            {
                return uright;
            }

            foreach (var item in rights)
            {
                uright.Add(new UserRight()
                {
                    Code = item.Code,
                    Userid = person.Userid,
                    Flags = flag
                });
            }
            return uright;
        }

        /// <summary>
        /// 分配权限
        /// </summary>
        /// <param name="org">分配对象</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">添加/删除</param>
        public void AssignRight(OrganizationInfo org, RightInfo right, bool flag)
        {
            // Organization rows are keyed by org Id; this overload leaves WithChild unset.
            OrgRight item = new OrgRight();
            item.Code = right.Code;
            item.OrgId = org.Id;
            item.Flags = flag;
            dao.Save<OrgRight>(item);
        }

        public void AssignRights(OrganizationInfo org, IEnumerable<RightInfo> data, bool flag)
        {
            // Bulk form of the call above. The rows come from the organization Converts, which
            // also leaves WithChild unset.
            dao.Save<OrgRight>(Converts(org, data, flag));
        }

        public void RemoveRight(OrganizationInfo org, RightInfo right)
        {
            // Like the user overload, only Code and OrgId are filled before Delete.
            OrgRight item = new OrgRight();
            item.Code = right.Code;
            item.OrgId = org.Id;

            dao.Delete<OrgRight>(item);
        }

        public void RemoveRights(OrganizationInfo org, IEnumerable<RightInfo> data)
        {
            dao.Delete<OrgRight>(Converts(org, data, false));
        }

        /// <summary>
        /// 将指定的权限转换成组织权限
        /// </summary>
        /// <param name="org"></param>
        /// <param name="rights"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<OrgRight> Converts(OrganizationInfo org, IEnumerable<RightInfo> rights, bool flag)
        {
            // A null organization gives an empty list; each row carries the org Id and flag.
            List<OrgRight> items = new List<OrgRight>();

            if (org == null)
            {
                return items;
            }

            foreach (var item in rights)
            {
                items.Add(new OrgRight()
                {
                    Code = item.Code,
                    OrgId = org.Id,
                    Flags = flag
                });
            }
            return items;
        }

        /// <summary>
        /// 分配权限
        /// </summary>
        /// <param name="post">分配对象</param>
        /// <param name="right">分配权限</param>
        /// <param name="flag">添加/删除</param>
        public void AssignRight(PostInfo post, RightInfo right, bool flag)
        {
            // Post rows are keyed by post Id and saved through the shared context.
            PostRight item = new PostRight();
            item.Code = right.Code;
            item.PostId = post.Id;
            item.Flags = flag;
            dao.Save<PostRight>(item);
        }

        public void AssignRights(PostInfo post, IEnumerable<RightInfo> data, bool flag)
        {
            dao.Save<PostRight>(Converts(post, data, flag));
        }

        public void RemoveRight(PostInfo post, RightInfo right)
        {
            // Only Code and PostId are filled before Delete.
            PostRight item = new PostRight()
            {
                Code = right.Code,
                PostId = post.Id
            };

            dao.Delete<PostRight>(item);
        }

        public void RemoveRights(PostInfo post, IEnumerable<RightInfo> data)
        {
            dao.Delete<PostRight>(Converts(post, data, false));
        }

        /// <summary>
        /// 将指定的权限转换成岗位权限
        /// </summary>
        /// <param name="post"></param>
        /// <param name="rights"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<PostRight> Converts(PostInfo post, IEnumerable<RightInfo> rights, bool flag)
        {
            // A null post gives an empty list; each row carries the post Id and flag.
            List<PostRight> items = new List<PostRight>();

            if (post == null)
            {
                return items;
            }

            foreach (var item in rights)
            {
                items.Add(new PostRight()
                {
                    Code = item.Code,
                    PostId = post.Id,
                    Flags = flag
                });
            }
            return items;
        }

        public void AssignRight(Guid formid, IEnumerable<AsssignRightInfo> assigne)
        {
            // Replaces every assignment tied to a form. All level, organization, post and user
            // rows whose code contains the form id are deleted first, then the new rows are saved.
            // With a null list only the deletion runs.
            dao.Delete<LevelRight>(dao.LevelRights.Where(a => a.Code.Contains(formid.ToString())).ToList());
            dao.Delete<OrgRight>(dao.OrgRights.Where(a => a.Code.Contains(formid.ToString())).ToList());
            dao.Delete<PostRight>(dao.PostRights.Where(a => a.Code.Contains(formid.ToString())).ToList());
            dao.Delete<UserRight>(dao.UserRights.Where(a => a.Code.Contains(formid.ToString())).ToList());
            if (assigne != null)
            {
                List<LevelRight> lplist = new List<LevelRight>();
                List<OrgRight> oplist = new List<OrgRight>();
                List<UserRight> uplist = new List<UserRight>();
                List<PostRight> pplist = new List<PostRight>();
                foreach (var item in assigne)
                {
                    // Entries are sorted into one list per table by type, and entries of any other
                    // type are dropped. Only organization rows carry WithChild.
                    switch (item.Type)
                    {
                        case DataRestrictType.Level:
                            lplist.Add(new LevelRight()
                            {
                                Code = item.RightCode,
                                LevelId = item.Id,
                                Flags = item.Flag
                            });
                            break;
                        case DataRestrictType.Organization:
                            oplist.Add(new OrgRight()
                            {
                                Code = item.RightCode,
                                OrgId = item.Id,
                                Flags = item.Flag,
                                WithChild = item.WithChild
                            });
                            break;
                        case DataRestrictType.Personal:
                            uplist.Add(new UserRight()
                            {
                                Code = item.RightCode,
                                Userid = item.Id,
                                Flags = item.Flag
                            });
                            break;
                        case DataRestrictType.Post:
                            pplist.Add(new PostRight()
                            {
                                Code = item.RightCode,
                                PostId = item.Id,
                                Flags = item.Flag
                            });
                            break;
                        default:
                            break;
                    }
                }
                // Distinct on freshly created rows depends on each entity type's equality. Each
                // table then gets a single Save call.
                dao.Save<LevelRight>(lplist.Distinct());
                dao.Save<OrgRight>(oplist.Distinct());
                dao.Save<UserRight>(uplist.Distinct());
                dao.Save<PostRight>(pplist.Distinct());
            }
        }

        public void AssignRight(LevelInfo level, RightInfo right, bool flag)
        {
            // Level rows are keyed by level Id and saved through the shared context.
            LevelRight item = new LevelRight();
            item.Code = right.Code;
            item.LevelId = level.Id;
            item.Flags = flag;
            dao.Save<LevelRight>(item);
        }

        public void AssignRights(LevelInfo level, IEnumerable<RightInfo> data, bool flag)
        {
            dao.Save<LevelRight>(Converts(level, data, flag));
        }

        public void RemoveRight(LevelInfo level, RightInfo right)
        {
            // Only Code and LevelId are filled before Delete.
            LevelRight item = new LevelRight()
            {
                Code = right.Code,
                LevelId = level.Id
            };

            dao.Delete<LevelRight>(item);
        }

        public void RemoveRights(LevelInfo level, IEnumerable<RightInfo> data)
        {
            dao.Delete<LevelRight>(Converts(level, data, false));
        }

        /// <summary>
        /// 将指定的权限转换成机构权限
        /// </summary>
        /// <param name="level"></param>
        /// <param name="rights"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        private List<LevelRight> Converts(LevelInfo level, IEnumerable<RightInfo> rights, bool flag)
        {
            // A null level gives an empty list; each row carries the level Id and flag.
            List<LevelRight> items = new List<LevelRight>();

            if (level == null)
            {
                return items;
            }

            foreach (var item in rights)
            {
                items.Add(new LevelRight()
                {
                    Code = item.Code,
                    LevelId = level.Id,
                    Flags = flag
                });
            }
            return items;
        }

        public static IComponent<RightInfo> RightMap
        {
            get
            {
                // Double-checked lazy initialization under key. The outer test avoids locking once
                // the map is built, and the inner test keeps two threads that both saw null from
                // building it twice.
                if (_staticRightMap == null)
                {
                    lock (key)
                    {
                        if (_staticRightMap == null)
                        {
                            // A separate Right instance builds the tree from the database through
                            // its own builder. The Right constructor does not read RightMap, so
                            // this does not recurse.
                            Right right = new Right();
                            _staticRightMap=right.BuildTree();
                        }
                    }
                }
                return _staticRightMap;
            }
        }

        public static void RefreshMap()
        {
            // Only clears the reference, and the next RightMap read rebuilds it. Callers already
            // holding the old tree keep using it.
            if (_staticRightMap != null)
            {
                lock (key)
                {
                    _staticRightMap = null;
                }
            }
        }

        public static bool CheckMapHasLoaded()
        {
            // Reports whether the map is cached without triggering a build.
            return _staticRightMap != null;
        }

        #region  权限查询
        public static bool IsOpen(IComponent<RightInfo> map, string code)
        {
            // A right counts as open if it or any ancestor has State equal to the Open name, and
            // an unknown code gives false. Example: with an Open parent and a Nomanl child, IsOpen
            // on the child is true.
            IComponent<RightInfo> node = map.FindByDataId(code);
            while (node != null)
            {
                if (node.DataItem.State == RightState.Open.ToString())
                    return true;
                node = node.Parent;
            }
            return false;
        }

        public static IList<RightInfo> GetContains(IComponent<RightInfo> map, string code)
        {
            IList<RightInfo> rtn = new List<RightInfo>();
            // Returns the node's ToList result, or an empty list when the code is not in the map.
            IComponent<RightInfo> node = map.FindByDataId(code);
            if (node != null)
                rtn = node.ToList();
            return rtn;
        }

        #endregion

        #region 根据模板树，生产权限Map

        public static void SetRight(System.Guid append, string name, IComponent<RightInfo> temp)
        {
            // A null subtree or an empty Guid leaves the subtree unchanged.
            if (temp == null||append==Guid.Empty)
            {
                return;
            }
            if (temp.Parent == null)
            {
                // Only the subtree root has "Temp" removed and the name prefixed. Example: append
                // G, name "Orders", root code "XTemp" gives code G+"X", and the name "Orders" is
                // prepended to the old name.
                temp.DataItem.Code = append.ToString() + temp.DataItem.Code.Replace("Temp", "");
                temp.DataItem.Name = name + temp.DataItem.Name;
            }else
                temp.DataItem.Code = append.ToString() + temp.DataItem.Code;

            // Each child's Parentid is set from the parent's already rewritten code before the
            // child is rewritten itself, so the links stay consistent. Example: child "Y" under
            // G+"X" gets Parentid G+"X" and then code G+"Y".
            foreach (var item in temp.Child)
            {
                item.DataItem.Parentid = temp.DataItem.Code;
                SetRight(append, name, item); 
            }
        }

        /// <summary>
        /// 保存程序包权限
        /// </summary>
        /// <param name="pakageid">程序包Id</param>
        /// <param name="packagename">架构名称</param>
        public void SavePakageRights(Guid pakageid, string packagename)
        {
            // The package id followed by the PackageSetting name is the code that SetRight gives
            // to a copied PackageSetting template root.
            string filter = pakageid.ToString() + Rights.PackageSetting.ToString();
            _DataRestrict.clearDataRightSwitch(pakageid);
            // The template is loaded only when the package has no setting subtree yet. Its root
            // code is the PackageSetting name plus "Temp"; it is rewritten with the package id and
            // name and attached under the global PackageSetting node.
            IDbComponent<RightInfo> node = RightMap.FindByDataId(filter) as IDbComponent<RightInfo>;
            if (node == null)
            {
                IDbComponent<RightInfo> setting = RightMap.FindByDataId(Rights.PackageSetting.ToString()) as IDbComponent<RightInfo>;
                node = this.BuildTree(this.getInstance(Rights.PackageSetting.ToString() + "Temp")) as IDbComponent<RightInfo>;
                SetRight(pakageid, packagename, node);

                setting.Add(node, true);
            }
            // Same step for the design subtree, attached under the global Desiging node.
            node = RightMap.FindByDataId(pakageid.ToString() + Rights.Desiging.ToString()) as IDbComponent<RightInfo>;
            if (node == null)
            {
                IDbComponent<RightInfo> setting = RightMap.FindByDataId(Rights.Desiging.ToString()) as IDbComponent<RightInfo>;
                node = this.BuildTree(this.getInstance(Rights.Desiging.ToString() + "Temp")) as IDbComponent<RightInfo>;
                SetRight(pakageid, packagename, node);

                setting.Add(node, true);
            }
            // Update on the whole map runs once at the end, after both subtrees are in place.
            RightMap.Update();
        }

        /// <summary>
        /// 保存表单权限
        /// </summary>
        /// <param name="formid">表单Id</param>
        public void SaveFormRights(Guid packageid,string packagename,Guid formid,string formName,IList<KeyValuePair<Guid, string>> columids)
        {
            // Package subtrees are ensured first, because the form subtree is attached under the
            // package's setting node found below.
            SavePakageRights(packageid, packagename);

            _DataRestrict.clearDataRightSwitch(formid);
            string filter = formid.ToString() + Rights.FormSetting.ToString();
            IDbComponent<RightInfo> node = RightMap.FindByDataId(filter) as IDbComponent<RightInfo>;
            // An existing form subtree is removed, so a repeated save replaces it with a fresh
            // copy of the template.
            if (node != null)
                node.Remove();
            else
                log.Info("没有找到改权限！");

            IDbComponent<RightInfo> setting = RightMap.FindByDataId(packageid.ToString() + Rights.PackageSetting.ToString()) as IDbComponent<RightInfo>;
            node = this.BuildTree(this.getInstance(Rights.FormSetting.ToString()+"Temp")) as IDbComponent<RightInfo>;
            SetRight(formid, formName, node);
            setting.Add(node, true);

            // Action nodes are looked up within the package setting subtree by form id plus action
            // name, as SetRight coded them.
            IComponent<RightInfo> print= setting.FindByDataId(formid.ToString() + Rights.FormPrint.ToString());
            IComponent<RightInfo> view= setting.FindByDataId(formid.ToString() + Rights.FormView.ToString());
            IComponent<RightInfo> update= setting.FindByDataId(formid.ToString() + Rights.FormEdit.ToString());
            IComponent<RightInfo> add = setting.FindByDataId(formid.ToString() + Rights.FormAdd.ToString());
            // Throws ErrorException when the copied template lacks the print, view or edit node.
            if (print == null || view == null || update == null)
            {
                throw new ErrorException("表单权限初始化数据配置出错！");
            }
            // Each column adds four leaf rights in Nomanl state. Example: form F and column K
            // named "Amount" give a print code of F's text, then K's text, then the FormPrint
            // name. Its name is "Amount" followed by the print suffix, and the view, edit and add
            // leaves follow the same pattern.
            foreach (var item in columids)
            {
                print.Add(new RightInfo()
                {
                    Code = formid.ToString() + item.Key.ToString() + Rights.FormPrint.ToString(),
                    Name = item.Value + "数据项打印",
                    State = RightState.Nomanl.ToString()
                }, false);
                view.Add(new RightInfo()
                {
                    Code = formid.ToString() + item.Key.ToString() + Rights.FormView.ToString(),
                    Name = item.Value + "数据项查看",
                    State = RightState.Nomanl.ToString()
                }, false);
                update.Add(new RightInfo()
                {
                    Code = formid.ToString() + item.Key.ToString() + Rights.FormEdit.ToString(),
                    Name = item.Value + "数据项修改",
                    State = RightState.Nomanl.ToString()
                }, false);
                add.Add(new RightInfo()
                {
                    Code = formid.ToString() + item.Key.ToString() + Rights.FormAdd.ToString(),
                    Name = item.Value + "数据项新增",
                    State = RightState.Nomanl.ToString()
                }, false);
            }
            // Update is called on the package setting node rather than on the whole map.
            setting.Update();
        }

        /// <summary>
        /// 保存报表权限
        /// </summary>
        /// <param name="packageid"></param>
        /// <param name="packagename"></param>
        /// <param name="reportid"></param>
        /// <param name="reportName"></param>
        public void SaveReportRights(Guid packageid, string packagename, Guid reportid, string reportName)
        {
            SavePakageRights(packageid, packagename);

            _DataRestrict.clearDataRightSwitch(reportid);
            string filter = reportid.ToString() + Rights.ReportSetting.ToString();
            // An existing report subtree is removed, so a repeated save replaces it with a fresh
            // template copy.
            IDbComponent<RightInfo> node = RightMap.FindByDataId(filter) as IDbComponent<RightInfo>;
            if (node != null)
                node.Remove();
            // Reports get no per-column leaves: the copied template is attached under the package
            // setting node and updated there.
            IDbComponent<RightInfo> setting = RightMap.FindByDataId(packageid.ToString() + Rights.PackageSetting.ToString()) as IDbComponent<RightInfo>;
            node = this.BuildTree(this.getInstance(Rights.ReportSetting.ToString() + "Temp")) as IDbComponent<RightInfo>;
            SetRight(reportid, reportName, node);
            setting.Add(node, true);
            setting.Update();
        }
        /// <summary>
        /// 保存档案权限
        /// </summary>
        /// <param name="packageid">程序包Id</param>
        /// <param name="packagename">包名称</param>
        /// <param name="archiveid">档案Id</param>
        /// <param name="archiveName">档案名称</param>
        /// <param name="columids">字段集合</param>
        public void SaveArchivesRights(Guid packageid, string packagename, Guid archiveid, string archiveName, IList<KeyValuePair<Guid, string>> columids)
        {
            SavePakageRights(packageid, packagename);

            _DataRestrict.clearDataRightSwitch(archiveid);
            string filter = archiveid.ToString() + Rights.ArchivesSetting.ToString();
            // An existing archive subtree is removed before a fresh template copy is attached
            // under the package setting node.
            IDbComponent<RightInfo> node = RightMap.FindByDataId(filter) as IDbComponent<RightInfo>;
            if (node != null)
                node.Remove();

            IDbComponent<RightInfo> setting = RightMap.FindByDataId(packageid.ToString() + Rights.PackageSetting.ToString()) as IDbComponent<RightInfo>;
            node = this.BuildTree(this.getInstance(Rights.ArchivesSetting.ToString() + "Temp")) as IDbComponent<RightInfo>;
            SetRight(archiveid, archiveName, node);
            setting.Add(node, true);

            IComponent<RightInfo> print = setting.FindByDataId(archiveid.ToString() + Rights.ArchivesPrint.ToString());
            IComponent<RightInfo> view = setting.FindByDataId(archiveid.ToString() + Rights.ArchivesView.ToString());
            IComponent<RightInfo> update = setting.FindByDataId(archiveid.ToString() + Rights.ArchivesEdit.ToString());
            IComponent<RightInfo> add = setting.FindByDataId(archiveid.ToString() + Rights.ArchivesAdd.ToString());
            // Throws ErrorException when the copied archive template lacks the print, view or edit
            // node.
            if (print == null || view == null || update == null)
            {
                throw new ErrorException("基础档案权限初始化数据配置出错！");
            }
            // Each field adds four Nomanl leaves coded archive id plus field id plus the action
            // name, as in SaveFormRights.
            foreach (var item in columids)
            {
                print.Add(new RightInfo()
                {
                    Code = archiveid.ToString() + item.Key.ToString() + Rights.ArchivesPrint.ToString(),
                    Name = item.Value + "数据项打印",
                    State = RightState.Nomanl.ToString()
                }, false);
                view.Add(new RightInfo()
                {
                    Code = archiveid.ToString() + item.Key.ToString() + Rights.ArchivesView.ToString(),
                    Name = item.Value + "数据项查看",
                    State = RightState.Nomanl.ToString()
                }, false);
                update.Add(new RightInfo()
                {
                    Code = archiveid.ToString() + item.Key.ToString() + Rights.ArchivesEdit.ToString(),
                    Name = item.Value + "数据项修改",
                    State = RightState.Nomanl.ToString()
                }, false);
                add.Add(new RightInfo()
                {
                    Code = archiveid.ToString() + item.Key.ToString() + Rights.ArchivesAdd.ToString(),
                    Name = item.Value + "数据项新增",
                    State = RightState.Nomanl.ToString()
                }, false);
            }
            setting.Update();
        }

        public void SaveManagerRights(PersonInfo person, IEnumerable<RightInfo> data, RightCategory category, bool flag)
        {
            if (person == null)
            {
                return;
            }
            // The category's text becomes the person's Manages value and is split on commas. Each
            // trimmed name is used as a substring to delete the person's UserRight rows whose code
            // contains it.
            person.Manages = category.ToString();
            string[] cagegory = person.Manages.Split(new char[] { ',' });
            foreach (var code in cagegory)
            {
                dao.Delete<UserRight>(dao.UserRights.Where(a => a.Userid == person.Userid && a.Code.Contains(code.Trim())).ToList());
            }

            // New rows are saved only for a non-empty list; otherwise Manages is cleared. The
            // person row is updated in both cases.
            if (data != null && data.Count() > 0)
            {
                dao.Save<UserRight>(Converts(person, data, flag));
            }
            else
            {
                person.Manages = "";
            }
            dao.Update<PersonInfo>(person);
        }

        public IList<PersonInfo> getRightManagers(RightCategory category)
        {
            string categorytemp = category.ToString();
            // If the category prints as several comma-separated names, each trimmed name is
            // searched separately.
            string[] categories = categorytemp.Split(new char[] { ',' });

            List<PersonInfo> personlist = new List<PersonInfo>();
            if (categories == null || categories.Length < 1)
            {
                return personlist;
            }
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                foreach (var c in categories)
                {
                    string temp = c.Trim();
                    IList<PersonInfo> persons = null;
                    try
                    {
                        // Substring match on Manages. A failing query is logged and skipped rather
                        // than aborting the loop.
                        persons = (dao.PersonInfo.Where(a => a.Manages.Contains(temp))).ToList();
                    }
                    catch (Exception ex)
                    {
                        log.Warn("管理员权限查询失败", ex);
                    }
                    if (persons != null)
                        personlist.AddRange(persons);
                }
                // Distinct merges people found under several names, using PersonInfo equality.
                return personlist.Distinct().ToList();
            }
        }

        public IList<RightInfo> getManagerRights(PersonInfo person,RightCategory category)
        {
            string categorytemp = category.ToString();
            string[] categories = categorytemp.Split(new char[] { ',' });

            List<RightInfo> rights = new List<RightInfo>();
            if (categories == null || categories.Length < 1)
            {
                return rights;
            }
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                List<RightInfo> roptions = null;
                foreach (var c in categories)
                {
                    string temp = c.Trim();

                    try
                    {
                        // Rights whose code contains the category name and whose associated
                        // UserRights row belongs to the person. Results for each name are appended
                        // without de-duplication.
                        var data = (dao.RightInfo.Where(a => a.Code.Contains(temp)).Where(right => right.UserRights.Userid == person.Userid));
                        roptions = data.ToList();
                    }
                    catch (Exception ex)
                    {
                        log.Warn("管理员权限查询失败", ex);
                    }

                    if (roptions != null && roptions.Count > 0)
                        rights.AddRange(roptions);
                }
                return rights;
            }
        }

        #endregion
    }
}
