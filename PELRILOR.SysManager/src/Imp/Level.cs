/*
 * Manages level records, reading them through short-lived SysPlatDataContext instances and writing
 * them through the one context held in the dao field, which the Context property also exposes.
 * Each lookup opens and disposes its own context, so its results are materialized before
 * returning. Removal can unlink posts that reference a level and submit that change before the
 * level's rights rows and the level itself are deleted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    public class Level : ILevels
    {
        /// <summary>
        /// Shared context taken from DaoHelper.Context; the write methods and the Context property
        /// use it, unlike the reads, which open their own.
        /// </summary>
        SysPlatDataContext dao = DaoHelper.Context;
        /// <summary>
        /// 级别初始化
        /// </summary>
        public Level()
        {

        }

        public LevelInfo getInstance(Guid Id)
        {
            LevelInfo item = null;
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                try
                {
                    // Single throws InvalidOperationException when zero or several rows share this
                    // Id; that case is swallowed below, so null is returned.
                    item = dao.LevelInfo.Single(a => a.Id == Id);
                }
                catch (InvalidOperationException)
                {

                }
                catch (Exception e)
                {
                    throw e;
                }
                return item;
            }
        }

        public void Save(LevelInfo item)
        {
            dao.Save<LevelInfo>(item);
        }

        public void Remove(LevelInfo item)
        {
            // Posts pointing at this level are unlinked and submitted only when the item's
            // PostInfo is not null, and only then are its LevelRight rows deleted before the
            // level.
            List<PostInfo> lpost = dao.PostInfo.Where(a => a.Levelid == item.Id).ToList();
            if (item.PostInfo != null)
            {
                foreach (PostInfo pi in lpost)
                {
                    pi.Levelid = null;
                }
                dao.SubmitChanges();
                dao.Delete<LevelRight>(dao.LevelRights.Where(a => a.LevelId == item.Id).ToList());
            }
            dao.Delete<LevelInfo>(item);
        }

        public void Save(IEnumerable<LevelInfo> data)
        {
            dao.Save<LevelInfo>(data);
        }

        public void Remove(IEnumerable<LevelInfo> data)
        {
            foreach (LevelInfo item in data)
            {
                List<PostInfo> lpost = dao.PostInfo.Where(a => a.Levelid == item.Id).ToList();
                if (item.PostInfo != null)
                {
                    foreach (PostInfo pi in lpost)
                    {
                        pi.Levelid = null;
                    }
                    dao.SubmitChanges();
                }
                // In the batch form the LevelRight rows are deleted for every item, whatever its
                // PostInfo, and all levels are deleted in one call after the loop.
                dao.Delete<LevelRight>(dao.LevelRights.Where(a => a.LevelId == item.Id).ToList());
            }
            dao.Delete<LevelInfo>(data);
        }

        #region ILinqCommand<LevelInfo> 成员
        public IList<LevelInfo> GetAll()
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // ToList runs the query before the context is disposed; rows come back ascending
                // by OrderNo.
                return dao.LevelInfo.OrderBy(a => a.OrderNo).ToList();
            }
        }

        public void Add(LevelInfo item)
        {
            dao.Insert<LevelInfo>(item);
        }

        public void Add(IEnumerable<LevelInfo> data)
        {
            dao.Insert<LevelInfo>(data);
        }

        public void Update(LevelInfo item)
        {
            dao.Update<LevelInfo>(item);
        }

        public void Update(IEnumerable<LevelInfo> data)
        {
            dao.Update<LevelInfo>(data);
        }

        public System.Data.Linq.DataContext Context
        {
            get { return dao; }
        }

        #endregion
        #region ILevel 成员

        /// <summary>
        /// Looks up the level step places from level by OrderNo, using level + step when isge is
        /// false and level - step when true; for example, level 3 and step 1 give OrderNo 4 or 2. A
        /// null level, no match or a negative target gives null.
        /// </summary>
        public LevelInfo getLevels(short? level, short? step, bool isge)
        {
            LevelInfo item = null;
            if (!level.HasValue)
            {
                return item;
            }

            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                if (!isge)
                {
                    item = dao.LevelInfo.Where(a => a.OrderNo == level + step && a.OrderNo >= 0).FirstOrDefault();
                }
                else
                {
                    item = dao.LevelInfo.Where(a => a.OrderNo == level - step && a.OrderNo >= 0).FirstOrDefault();
                }
            }
            return item;
        }

        /// <summary>
        /// Returns levels with non-negative OrderNo strictly above level when isge is false, or
        /// strictly below it when true, in no set order; for example, level 2 with isge true
        /// matches OrderNo 0 and 1. A null level gives an empty list.
        /// </summary>
        public System.Collections.Generic.IList<LevelInfo> getLevels(short? level, bool isge)
        {
            List<LevelInfo> items = new List<LevelInfo>();
            if (!level.HasValue)
            {
                return items;

            }
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                if (!isge)
                {
                    items = dao.LevelInfo.Where(a => a.OrderNo > level && a.OrderNo >= 0).ToList();
                }
                else
                {
                    items = dao.LevelInfo.Where(a => a.OrderNo < level && a.OrderNo >= 0).ToList();
                }
            }
            return items;
        }
        #endregion
    }
}
