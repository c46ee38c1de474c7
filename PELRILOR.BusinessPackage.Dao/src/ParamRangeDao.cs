using System;
namespace PELRILOR.BusinessPackage.Dao
{
    using System;
    using System.Collections.Generic;
    using PELRILOR.Model;
    using PELRILOR.DataAccess;
    using NHibernate.Criterion;

    public class ParamRangeDao : DataAccess<ParamRangeInfo>
    {
        #region  Static instance
        public static readonly ParamRangeDao Instance = new ParamRangeDao();
        private ParamRangeDao()
        {
        }
        #endregion

        public ParamRangeInfo GetParamRange(Guid funId)
        {
            IList<ParamRangeInfo> rInfoList = Instance.GetListByPropertyValue("FunId", funId);
            if (rInfoList.Count > 0)
                return rInfoList[0];
            else
                return null;
        }

        public IList<ParamRangeInfo> GetParamRangeList(Guid funId)
        {
            return Instance.GetListByPropertyValue("FunId", funId);
        }

        public IList<ParamRangeInfo> GetListByFunId(string funId)
        {
            IList<ICriterion> criterionList = new List<ICriterion>();
            criterionList.Add(Expression.Sql("FunId in (" + funId + ")"));
            return Instance.GetListByCustom(criterionList, null);
        }

        public ParamRangeInfo UpdateChange(ParamRangeInfo sourceItem, ParamRangeInfo changeItem)
        {
            sourceItem.StartValue = changeItem.StartValue;
            sourceItem.EndValue = changeItem.EndValue;
            return sourceItem;
        }
    }
}
