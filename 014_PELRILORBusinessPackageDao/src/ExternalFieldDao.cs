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
