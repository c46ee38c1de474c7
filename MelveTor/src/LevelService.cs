/*
 * Exposes level records to callers by forwarding every save, add, update, remove and query call,
 * unchanged, to an ILevels store. The constructor creates that store once, and all methods of the
 * instance then share it.
 */
using System;
using System.Security;
using System.Collections.Generic;
using PELRILOR.SysManager;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;
using PELRILOR.Factory;

namespace MelveTor
{
    public class LevelService : ILevelService
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every call on this instance
        /// reaches the same store.
        /// </summary>
        ILevels level;
        public LevelService()
        {
            // The cast is needed because CreatLevel is reached through SysFactory rather than
            // through the type of SystemFactory.Instance. It throws InvalidCastException if the
            // instance is some other factory.
            this.level = ((SysFactory)SystemFactory.Instance).CreatLevel();
        }
         #region Imodify

        public void Save(LevelInfo item)
        {
            this.level.Save(item);
        }

        public void Save(IEnumerable<LevelInfo> data)
        {
            this.level.Save(data);
        }

        public void Add(LevelInfo item)
        {
            this.level.Add(item);
        }

        public void Add(IEnumerable<LevelInfo> data)
        {
            this.level.Add(data);
        }

        public void Update(LevelInfo item)
        {
            this.level.Update(item);
        }

        public void Update(IEnumerable<LevelInfo> data)
        {
            this.level.Update(data);
        }

        public void Remove(LevelInfo item)
        {
            this.level.Remove(item);
        }

        public void Remove(IEnumerable<LevelInfo> data)
        {
            this.level.Remove(data);
        }

        #endregion 

        #region Iquery

        /// <summary>
        /// Returns whatever the store's getInstance returns for the id. Nothing here handles an id
        /// that is not found.
        /// </summary>
        public LevelInfo getLevelById(Guid id)
        {
            return this.level.getInstance(id);
        }

        public IList<LevelInfo> getAllLevel()
        {

            return this.level.GetAll();
        }
        #endregion 
    }
}
