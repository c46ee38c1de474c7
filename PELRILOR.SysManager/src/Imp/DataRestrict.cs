/*
 * Stores and queries data-restriction records and the external restriction rows attached to them.
 * Writes go through the shared context field dao, while most reads open a fresh SysPlatDataContext
 * that is disposed afterwards. Adding a restriction also inserts its Externals, and removing one
 * first deletes the external rows whose RestrictId matches it, so child rows go before their
 * parents. The organization, post, level and person lookups filter on Ownerid together with the
 * OwnerType string of a DataRestrictType. The organization lookup also climbs the organization
 * tree to collect the restrictions of ancestors that are marked WithChild.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager.Imp
{
    public class DataRestrict : IDataRestrict
    {
        /// <summary>
        /// Shared context used by every write, and also for the reads inside Remove, Save(formId,
        /// ...) and clearDataRightSwitch; the read-only lookups use their own short-lived contexts
        /// instead.
        /// </summary>
        private SysPlatDataContext dao = DaoHelper.Context;

        #region IComponent<DataRestrictInfo,Guid> 成员

        /// <summary>
        /// Returns null when no record has this Id.
        /// </summary>
        public DataRestrictInfo getInstance(Guid Id)
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                return context.DataRestrictInfos.Where(a => a.Id == Id).FirstOrDefault();
            }
        }

        public System.Collections.Generic.IList<DataRestrictInfo> GetAll()
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                return context.DataRestrictInfos.ToList();
            }
        }

        public void Save(DataRestrictInfo item)
        {
            dao.Save(item);
        }

        public void Save(System.Collections.Generic.IEnumerable<DataRestrictInfo> data)
        {
            dao.Save(data);
        }

        #endregion

        #region ICommand<DataRestrictInfo> 成员

        /// <summary>
        /// The restriction is inserted before its Externals, and a null Externals collection is
        /// skipped.
        /// </summary>
        public void Add(DataRestrictInfo item)
        {
            dao.Insert(item);
            if (item.Externals != null)
            {
                dao.Insert(item.Externals);
            }
        }

        public void Add(System.Collections.Generic.IEnumerable<DataRestrictInfo> data)
        {
            dao.Insert(data);
            foreach (var item in data)
            {
                if (item.Externals != null) {
                    dao.Insert(item.Externals);
                }
            }
        }

        #endregion

        #region ISingleCommand<DataRestrictInfo> 成员

        public void Update(DataRestrictInfo item)
        {
            dao.Update(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<DataRestrictInfo> data)
        {
            dao.Update(data);
        }

        #endregion

        #region IDbCommand<DataRestrictInfo> 成员

        /// <summary>
        /// External rows that reference the item are deleted before the item itself. When item is
        /// null the external lookup is skipped and item is passed to Delete as it is.
        /// </summary>
        public void Remove(DataRestrictInfo item)
        {
            if (item != null)
            {
                dao.Delete(dao.ExternalRestrictInfos.Where(a => a.RestrictId == item.Id).ToList());
            }
            dao.Delete(item);
        }

        /// <summary>
        /// Follows the same order as the single-item overload: the external rows of every item are
        /// deleted first, then all the items are deleted in one Delete call.
        /// </summary>
        public void Remove(System.Collections.Generic.IEnumerable<DataRestrictInfo> data)
        {
            foreach (var item in data)
            {
                dao.Delete(dao.ExternalRestrictInfos.Where(a => a.RestrictId == item.Id).ToList());
            }
            dao.Delete(data);
        }

        #endregion

        #region IDataRestrict 成员

        /// <summary>
        /// Replaces a form's restrictions. Every existing record with this FormId is removed,
        /// together with its externals, and then only the entries of restrict whose FormId equals
        /// formId are added. For example, passing three records where one belongs to another form
        /// inserts two. A null or empty restrict just clears the form.
        /// </summary>
        public void Save(Guid formId, IEnumerable<DataRestrictInfo> restrict)
        {
            Remove(dao.DataRestrictInfos.Where(a => a.FormId == formId).ToList());
            if (restrict != null && restrict.Count() >= 1)
            {
                Add(restrict.Where(a => a.FormId == formId).ToList());
            }
        }

        /// <summary>
        /// Returns an empty list for null or empty orgs.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params OrganizationInfo[] orgs)
        {
            List<DataRestrictInfo> restricts = new List<DataRestrictInfo>();
            if (orgs == null || orgs.Count() < 1)
            {
                return restricts;
            }
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                foreach (var org in orgs)
                {
                    // The org's own restrictions apply whatever their WithChild value is.
                    restricts.AddRange(context.DataRestrictInfos.Where(a => a.Ownerid == org.Id && a.OwnerType == DataRestrictType.Organization.ToString()).ToList());
                    // Finds the org's node in Organization.OrganizationFullMap and starts from its
                    // parent, so the org's own records are not read a second time.
                    IComponent<OrganizationInfo> node = Organization.OrganizationFullMap.Find(org).Parent;
                    // Walks up the organization tree from the parent of the org up to and including
                    // the topmost ancestor.
                    while (node != null)
                    {
                        // Ancestors contribute only records with WithChild true, which are the
                        // ones that reach down to descendant organizations.
                        restricts.AddRange(context.DataRestrictInfos.Where(a => a.Ownerid == node.DataItem.Id && a.OwnerType == DataRestrictType.Organization.ToString() && a.WithChild == true).ToList());
                        node = node.Parent;
                    }
                }
            }
            // Distinct drops records that were collected more than once, for example when several
            // orgs share an ancestor. It uses the default equality comparer of DataRestrictInfo.
            return restricts.Distinct().ToList();
        }

        /// <summary>
        /// Builds one predicate that ORs together an (Ownerid == id AND OwnerType == type string)
        /// term for each owner id, so a single query fetches the rows for every owner. For ids A
        /// and B this yields (Ownerid==A &amp; OwnerType==t) | (Ownerid==B &amp; OwnerType==t).
        /// </summary>
        private List<DataRestrictInfo> getDataRestricts(DataRestrictType type, params Guid[] ownerids)
        {
            if (ownerids == null || ownerids.Count() < 1)
            {
                return new List<DataRestrictInfo>();
            }
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                Expression expr = null;
                var paramExpr = Expression.Parameter(typeof(DataRestrictInfo), "a");
                Expression temp = null;
                foreach (var item in ownerids)
                {
                    var idExpr = Expression.Constant(item, typeof(Guid));
                    var idTest = Expression.Property(paramExpr, "Ownerid");
                    var expr1 = Expression.Equal(idTest, idExpr);

                    var typeExpr = Expression.Constant(type.ToString(), typeof(string));
                    var typeTest = Expression.Property(paramExpr, "OwnerType");
                    var expr2 = Expression.Equal(typeTest, typeExpr);

                    // Expression.And and Expression.Or on bool operands are non-short-circuit
                    // logical AND and OR.
                    temp = Expression.And(expr1, expr2);

                    if (expr == null)
                    {
                        expr = temp;
                    }
                    else
                    {
                        expr = Expression.Or(expr, temp);
                    }
                }
                // The lambda takes the same paramExpr that every Property node was built on, which
                // is what binds those nodes to the lambda's argument.
                Expression<Func<DataRestrictInfo, bool>> lambda = Expression.Lambda<Func<DataRestrictInfo, bool>>(expr, new[] { paramExpr });
                List<DataRestrictInfo> restricts = context.DataRestrictInfos.Where(lambda).ToList();
                return restricts;
            }
        }

        public List<DataRestrictInfo> getDataRestricts(Guid FormId)
        {
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                return context.DataRestrictInfos.Where(a => a.FormId == FormId).ToList();
            }
            
        }

        /// <summary>
        /// A null posts array gives an empty list. An empty array reaches the helper, which also
        /// returns an empty list.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params PostInfo[] posts)
        {
            if (posts == null)
            {
                return new List<DataRestrictInfo>();
            }
            List<Guid> ids=new List<Guid>();
            foreach (var item in posts)
            {
                ids.Add(item.Id);
            }
            return getDataRestricts(DataRestrictType.Post,ids.ToArray());
        }

        /// <summary>
        /// Collects each level's Id and queries the restrictions whose owner type is Level.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params LevelInfo[] levels)
        {
            List<Guid> ids = new List<Guid>();
            foreach (var item in levels)
            {
                ids.Add(item.Id);
            }
            return getDataRestricts(DataRestrictType.Level, ids.ToArray());
        }

        /// <summary>
        /// Persons are matched by Userid rather than Id as the owner key.
        /// </summary>
        public List<DataRestrictInfo> getDataRestricts(params PersonInfo[] persons)
        {
            List<Guid> ids = new List<Guid>();
            foreach (var item in persons)
            {
                ids.Add(item.Userid);
            }
            return getDataRestricts(DataRestrictType.Personal, ids.ToArray());
        }

        /// <summary>
        /// Reads the external rows of one restriction; a null restrict gives an empty list.
        /// </summary>
        public List<ExternalRestrictInfo> getExternals(DataRestrictInfo restrict)
        {
            List<ExternalRestrictInfo> externals = new List<ExternalRestrictInfo>();
            if (restrict == null)
            {
                return externals;
            }
            using (SysPlatDataContext context = new SysPlatDataContext())
            {
                externals = context.ExternalRestrictInfos.Where(a => a.RestrictId == restrict.Id).ToList();
            }
            return externals;
        }

        /// <summary>
        /// Saves one DataRightState for each right code of the form, all with the same state name.
        /// Existing states are not removed here; clearDataRightSwitch does that.
        /// </summary>
        public void switchDataRight(Guid formId, IEnumerable<string> rights, RightState state)
        {
            List<DataRightState> states= new List<DataRightState>();
            foreach (var item in rights)
            {
                states.Add(new DataRightState()
                {
                    FormId=formId,
                    Code=item,
                    State=state.ToString()
                });
            }
            dao.Save(states);
        }

        /// <summary>
        /// Deletes every DataRightState record of the form, using the shared context.
        /// </summary>
        public void clearDataRightSwitch(Guid formId)
        {
            dao.Delete(dao.DataRightStates.Where(a => a.FormId == formId).ToList());
        }

        #endregion
    }
}
