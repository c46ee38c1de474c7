using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    public class ViewColDao : DataAccess<ViewColInfo>
    {
        public static readonly ViewColDao Instance = new ViewColDao();
        private ViewColDao()
        {
        }
        public bool ExistFieldChild(Guid fieldid)
        {
            if (GetListByPropertyValue("Dfieldid", fieldid).Count > 0) return true;
            if (GetListByPropertyValue("Sfieldid", fieldid).Count > 0) return true;
            return false;
        }
        public ViewColInfo UpdateChange(ViewColInfo sourceItem, ViewColInfo changeItem)
        {
            sourceItem.Viewid = changeItem.Viewid;
            sourceItem.Sfieldid = changeItem.Sfieldid;
            sourceItem.Dfieldid = changeItem.Dfieldid;
            return sourceItem;
        }
        /// <summary>
        /// 由字段Id取在视图中的内容
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public IList<ViewColInfo> GetViewColListByField(Guid fieldId)
        {
            IList<ViewColInfo> item = GetListByPropertyValue("Dfieldid", fieldId);
            IList<ViewColInfo> item2 = GetListByPropertyValue("Sfieldid", fieldId);
            foreach (ViewColInfo i in item2)
            {
                item.Add(i);
            }
            return item;
        }
        public IList<ViewColInfo> GetViewColList(Guid viewId)
        {
            return GetListByPropertyValue("Viewid", viewId);
        }
    }
}
