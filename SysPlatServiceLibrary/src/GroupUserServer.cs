/*
 * Exposes saving, adding, updating and removing of GrpUser records through a WCF service contract.
 * Each call, whether for one item or a sequence, is passed on to a data context held by the
 * service. That context is fetched once in the constructor, so every operation on one service
 * instance goes through the same context object.
 */
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using System.Collections.Generic;
using System.ServiceModel;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager;
namespace SysPlatServiceLibrary
{
    [ServiceContract()]
    public interface IGroupUserService : ISaveCommand<GrpUser>,IAddCommand<GrpUser> ,IUpdateCommand<GrpUser> ,IDeleteCommand<GrpUser>
    { }

    public class GroupUserService : IGroupUserService
    {
        private SysPlatDataContext context;
        #region IGroupUserService Members
        public GroupUserService()
        {
            // The field keeps the reference DaoHelper.Context returned at construction, so this
            // instance does not see later changes to DaoHelper.Context.
            context = DaoHelper.Context;
        }
        public void Save(GrpUser item)
        {
            context.Save<GrpUser>(item);
        }

        /// <summary>
        /// Sequence overloads pass the whole collection to the context in one call instead of
        /// looping here.
        /// </summary>
        public void Save(System.Collections.Generic.IEnumerable<GrpUser> data)
        {
            context.Save<GrpUser>(data);
        }

        public void Add(GrpUser item)
        {
            context.Insert<GrpUser>(item);
        }

        public void Add(System.Collections.Generic.IEnumerable<GrpUser> data)
        {
            context.Insert<GrpUser>(data);
        }

        public void Update(GrpUser item)
        {
            context.Update<GrpUser>(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<GrpUser> data)
        {
            context.Update<GrpUser>(data);
        }

        public void Remove(GrpUser item)
        {
            context.Delete<GrpUser>(item);
        }

        public void Remove(System.Collections.Generic.IEnumerable<GrpUser> data)
        {
            context.Delete<GrpUser>(data);
        }

        #endregion
    }
}
