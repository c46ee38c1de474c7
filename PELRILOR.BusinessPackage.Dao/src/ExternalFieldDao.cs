using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 外部数据表字段DAO
    /// </summary>
    public class ExternalFieldDao : DataAccess<ExternalFieldInfo>
    {
        public static readonly ExternalFieldDao Instance = new ExternalFieldDao();
        private ExternalFieldDao()
        {
        }

        public IList<ExternalFieldInfo> GetListByEt(Guid etId)
        {
            return GetListByPropertyValue("Tableid", etId);
        }
        public override void Save(ExternalFieldInfo item)
        {
            ExternalFieldInfo ef = Get(item.Id);
            if (ef == null)
            {
                AddItem(item);
            }
            else
            {
                base.Update(UpdateChange(ef, item));
            }
            // 启用的表（已有数据表TableMap）的字段同时是它的数据项FieldMap：名称取别名，实际名为字段名（停用时ExternalTableDao删除之）
            if (TableMapDao.Instance.Get(item.Tableid) != null)
            {
                FieldMapInfo fm = new FieldMapInfo(item.Id, item.Tableid, string.IsNullOrEmpty(item.FieldAlias) ? item.FieldName : item.FieldAlias,
                    item.FieldName, item.FieldType, 1, item.IsPk, "", 0, 0);
                FieldMapInfo old = FieldMapDao.Instance.Get(item.Id);
                if (old == null)
                    FieldMapDao.Instance.AddItem(fm);
                else
                    FieldMapDao.Instance.Update(FieldMapDao.Instance.UpdateChange(old, fm));
            }
        }

        public ExternalFieldInfo UpdateChange(ExternalFieldInfo sourceItem, ExternalFieldInfo changeItem)
        {
            sourceItem.Tableid = changeItem.Tableid;
            sourceItem.Tid = changeItem.Tid;
            sourceItem.Fid = changeItem.Fid;
            sourceItem.FieldName = changeItem.FieldName;
            sourceItem.FieldAlias = changeItem.FieldAlias;
            sourceItem.FieldType = changeItem.FieldType;
            sourceItem.SysType = changeItem.SysType;
            sourceItem.FieldSize = changeItem.FieldSize;
            sourceItem.IsPk = changeItem.IsPk;
            sourceItem.IsUse = changeItem.IsUse;
            sourceItem.Remark = changeItem.Remark;
            sourceItem.State = changeItem.State;
            sourceItem.ConvertType = changeItem.ConvertType;
            return sourceItem;
        }
    }
}
