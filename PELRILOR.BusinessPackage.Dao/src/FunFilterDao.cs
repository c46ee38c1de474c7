/*
 * Reads and updates FunFilter rows, matching them either by a single FunId or by a comma-separated
 * list of FunId values. Both list-based queries turn that list into Guid values through
 * ParseFunIds and pass them to an NHibernate In criterion.
 */
using System;
using System.Collections.Generic;

using PELRILOR.Common;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using PELRILOR.SysManager.DataContext;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 数据操作类
    /// </summary>
    public class FunFilterDao : DataAccess<FunFilterInfo>
    {
        /// <summary>
        /// 初始化构造方法
        /// </summary>
        private FunFilterDao() { }

        public readonly static FunFilterDao Instance = new FunFilterDao();

        public IList<FunFilterInfo> GetFunFilterList(Guid funId)
        {
            return Instance.GetListByPropertyValue("FunId", funId);
        }

        public IList<FunFilterInfo> GetListByFunId(string funId)
        {
            IList<NHibernate.Criterion.ICriterion> iClist = new List<NHibernate.Criterion.ICriterion>();
            iClist.Add(NHibernate.Criterion.Expression.In("FunId", ParseFunIds(funId)));
            return this.GetListByCustom(iClist, null);
        }

        private static object[] ParseFunIds(string funIds)
        {
            // Splits on commas and strips spaces and single quotes from each part, so quoted,
            // comma-separated Guids are accepted. Empty parts are skipped and a null or empty
            // string gives an empty array; a part that is not a Guid makes the Guid constructor
            // throw FormatException.
            List<object> ids = new List<object>();
            if (!string.IsNullOrEmpty(funIds))
            {
                foreach (string part in funIds.Split(','))
                {
                    string value = part.Trim().Trim('\'').Trim();
                    if (value.Length > 0)
                    {
                        ids.Add(new Guid(value));
                    }
                }
            }
            return ids.ToArray();
        }
        /// <summary>
        /// Unlike the UpdateChange methods of CodeRuleDao and ReferTableDao, this copies Id too, so
        /// the target takes changeItem's identity.
        /// </summary>
        public FunFilterInfo UpdateChange(FunFilterInfo sourceItem, FunFilterInfo changeItem)
        {
            sourceItem.Id = changeItem.Id;
            sourceItem.FunId = changeItem.FunId;
            sourceItem.Fieldid = changeItem.Fieldid;
            sourceItem.Operate = changeItem.Operate;
            sourceItem.FieldValue = changeItem.FieldValue;
            sourceItem.ParamId = changeItem.ParamId;
            sourceItem.V1Type = changeItem.V1Type;

            return sourceItem;
        }

        /// <summary>
        /// 是否存在域的下级
        /// </summary>
        /// <param name="fieldId"></param>
        /// <param name="strFunId"></param>
        /// <returns></returns>
        public bool ExistFieldChild(Guid fieldId, string strFunId)
        {
            IList<NHibernate.Criterion.ICriterion> iClist = new List<NHibernate.Criterion.ICriterion>();
            if (!string.IsNullOrEmpty(strFunId))
            {
                // True when some filter on fieldId belongs to a FunId outside the listed ones;
                // when strFunId is null or empty, any filter on the field counts.
                iClist.Add(NHibernate.Criterion.Expression.Not(NHibernate.Criterion.Expression.In("FunId", ParseFunIds(strFunId))));
            }
            iClist.Add(NHibernate.Criterion.Expression.Eq("Fieldid", fieldId));
            return this.GetListByCustom(iClist, null).Count > 0;
        }
    }
}
