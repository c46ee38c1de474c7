/*
 * Maintains the records of external tables belonging to a data source and keeps the table map and
 * field records in step with each table's IsUse flag. Save inserts or updates the record, then
 * either registers the table in the table map under the same Id and stores its fields, or removes
 * the table map entry and its field maps.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Model;
using log4net;
using PELRILOR.DataAccess;
using PELRILOR.Common.Exceptions;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 业务外部表DAO业类
    /// 创建时间：2008-1-15
    /// </summary>
    public class ExternalTableDao : DataAccess<ExternalTableInfo>
    {
        /// <summary>
        /// 构造函数
        /// 创建时间：2008-1-15
        /// </summary>
        private ExternalTableDao() { }
        #region 静态单例ExternalTableDao类
        /// <summary>
        /// 静态只读ExternalTableDao实例-singleton
        /// 创建时间：2008-1-15
        /// </summary>
        public static readonly ExternalTableDao Instance = new ExternalTableDao();
        #endregion 静态单例ExternalTableDao类

        #region 对象克隆--UpdateChange(ExternalTableInfo sourceItem, ExternalTableInfo changeItem)
        /// <summary>
        /// 对象克隆--UpdateChange(ExternalTableInfo sourceItem, ExternalTableInfo changeItem)
        /// 创建时间：2008-1-15
        /// </summary>
        /// <param name="sourceItem">被克隆的对象</param>
        /// <param name="changeItem">克隆的对象</param>
        /// <returns>克隆后的对象</returns>
        public ExternalTableInfo UpdateChange(ExternalTableInfo sourceItem, ExternalTableInfo changeItem)
        {
			// Overwrites all columns, Id included, on the stored object and returns that same
			// object so Save can pass it to Update.
			sourceItem.Id = changeItem.Id;
			sourceItem.Dsid = changeItem.Dsid;
			sourceItem.Tid = changeItem.Tid;
			sourceItem.TableName = changeItem.TableName;
			sourceItem.TableAlias = changeItem.TableAlias;
			sourceItem.IsUse = changeItem.IsUse;
			sourceItem.Remark = changeItem.Remark;
			sourceItem.State = changeItem.State;
			
            return sourceItem;	
        }
        #endregion

        #region 重载发方法
        #region 保存这个数据表--public override void Save(ExternalTableInfo item) 
        /// <summary>
        /// 保存这个数据表
        /// </summary>
        /// <param name="item">数据表对象</param>
        public override void Save(ExternalTableInfo item)
		{
			// A missing record is inserted as given; an existing one receives the new values and
			// is updated.
			ExternalTableInfo etInfo = base.Get(item.Id);
            if (etInfo == null)
            {
                AddItem(item);
                etInfo = item;
            }
            else
            {
                etInfo = UpdateChange(etInfo, item);
                base.Update(etInfo);
            }
			// IsUse 1 publishes the table; any other value withdraws it from the table map.
			if(etInfo.IsUse == 1)
			{
				// The table map entry shares the external table's Id, which is how both branches
				// find it again.
				TableMapInfo parInfo = TableMapDao.Instance.Get(etInfo.Id);
				if(parInfo == null)
				{
					parInfo = new TableMapInfo(etInfo.Id,System.Guid.Empty,etInfo.TableAlias,etInfo.TableName,0
						,0,0,"",(short)2,etInfo.Dsid,Guid.Empty,(short)0);
					// The display name is the alias when one is set, otherwise the real table
					// name; e.g. table T with an empty alias gets Name T.
					if(String.IsNullOrEmpty(etInfo.TableAlias))
					{
						parInfo.Name = etInfo.TableName;
					}
					else
					{
						parInfo.Name = etInfo.TableAlias;
					}
					TableMapDao.Instance.AddItem(parInfo);
				}
				else
				{
					parInfo.TrueName=etInfo.TableName;
					if(String.IsNullOrEmpty(etInfo.TableAlias))
					{
						parInfo.Name = etInfo.TableName;
					}
					else
					{
						parInfo.Name = etInfo.TableAlias;
					}
					TableMapDao.Instance.Update(parInfo);
				}
				//更新扫描表的字段到自定义字段表中
                IList<ExternalFieldInfo> etFieldList;
                //查询已经扫描保存的数据表中的字段，如果没有保存过则导出表字段来保存
                etFieldList = ExternalFieldDao.Instance.GetListByEt(etInfo.Id);
                // Fields already saved for this table are saved again as they are; only when none
                // exist are they read from the data source.
                if (etFieldList.Count == 0)
                {
                    etFieldList = DataSourceDao.Instance.GetTableField(etInfo);
                }
				foreach(ExternalFieldInfo etFieldInfo in etFieldList)
				{
					ExternalFieldDao.Instance.Save(etFieldInfo);
				}
			}
			else
			{
				TableMapInfo tableMapInfo = TableMapDao.Instance.Get(etInfo.Id);
				if(tableMapInfo != null)
				{
				   TableMapDao.Instance.Delete(tableMapInfo);
				}
                // Field maps are removed by Tableid even when no table map entry was found.
                FieldMapDao.Instance.DeleteGetObject("Tableid", etInfo.Id);
			}
		}
        #endregion
        #endregion
        #region 业务逻辑
        /// <summary>
        /// 根据数据源查询
        /// </summary>
        /// <param name="dsId">数据源Id</param>
        /// <returns></returns>
        public   IList<ExternalTableInfo> GetListByDs(Guid dsId)
        {
            // Returns the external tables whose Dsid equals the given data source id.
            return GetListByPropertyValue("Dsid", dsId);
        }
        #endregion
    }
}
