/*
 * Lists ReferTable rows by their Referid and copies edited values onto a loaded row.
 */
using System;
using System.Collections.Generic;

using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class ReferTableDao : DataAccess<ReferTableInfo>
    {
        /// <summary>
        /// 初始化构造方法
        /// </summary>
        private ReferTableDao() { }

        public readonly static ReferTableDao Instance = new ReferTableDao();

        public IList<ReferTableInfo> GetListByReferId(Guid referId)
        {
            return this.GetListByPropertyValue("Referid", referId);
        }

        /// <summary>
        /// 更新修改的数据
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public ReferTableInfo UpdateChange(ReferTableInfo sourceItem, ReferTableInfo changeItem)
        {
            // Only Referid, Tableid and DefineType are copied; the row's Id stays as loaded.
            sourceItem.Referid = changeItem.Referid;
            sourceItem.Tableid = changeItem.Tableid;
            sourceItem.DefineType = changeItem.DefineType;
            return sourceItem;
        }
    }
}
