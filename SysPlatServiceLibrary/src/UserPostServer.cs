/*
 * Exposes saving, adding, updating and removing of UserPost records through a WCF service
 * contract. Each call, whether for one item or a sequence, is passed on to a data context held by
 * the service. That context is fetched once in the constructor, so every operation on one service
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
    public interface IUserPostService:ISaveCommand<UserPost>,IAddCommand<UserPost>,IUpdateCommand<UserPost>,IDeleteCommand<UserPost> { }
    
    public class UserPostService:IUserPostService
    {
        private SysPlatDataContext context;
        #region IUserPostService Members
        public UserPostService() {
            // The field keeps the reference DaoHelper.Context returned at construction, so this
            // instance does not see later changes to DaoHelper.Context.
            context = DaoHelper.Context;
        }
        public void Save(UserPost item)
        {
            context.Save<UserPost>(item);
        }

        /// <summary>
        /// Sequence overloads pass the whole collection to the context in one call instead of
        /// looping here.
        /// </summary>
        public void Save(System.Collections.Generic.IEnumerable<UserPost> data)
        {
            context.Save<UserPost>(data);
        }

        public void Add(UserPost item)
        {
            context.Insert<UserPost>(item);
        }

        public void Add(System.Collections.Generic.IEnumerable<UserPost> data)
        {
            context.Insert<UserPost>(data);
        }

        public void Update(UserPost item)
        {
            context.Update<UserPost>(item);
        }

        public void Update(System.Collections.Generic.IEnumerable<UserPost> data)
        {
            context.Update<UserPost>(data);
        }

        public void Remove(UserPost item)
        {
            context.Delete<UserPost>(item);
        }

        public void Remove(System.Collections.Generic.IEnumerable<UserPost> data)
        {
            context.Delete<UserPost>(data);
        }

        #endregion
    }
}
