/*
 * Reads and updates function-parameter records through the inherited data-access base, filtering
 * by function ID, by the IsReturn flag, or by a comma-separated string of function IDs. Those ID
 * strings pass through ParseFunIds, which keeps only the parts that parse as GUIDs, before being
 * used in In criteria. The constructor is private, so callers use the shared Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELRILOR.Model;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 功能参数数据处理类
    /// </summary>
    public class FunParameterDao : PELRILOR.DataAccess.DataAccess<FunParameterInfo>
    {
        private FunParameterDao() { }

        /// <summary>
        /// 根据功能ID获取某个功能的参数，不获取返回值
        /// </summary>
        /// <param name="funId">功能ID</param>
        /// <returns></returns>

        public IList<FunParameterInfo> GetFunParams(Guid funId)
        {
            // IsReturn equal to 0 selects ordinary parameters of the function; GetFunReturn uses 1
            // for return values.
            return GetListByPropertyValue( "FunId", funId, "IsReturn", (short)0);
        }

        /// <summary>
        /// 根据功能ID获取某个功能的返回值
        /// </summary>
        /// <param name="funId">功能ID</param>
        /// <returns></returns>
        public IList<FunParameterInfo> GetFunReturn(Guid funId)
        {
            return GetListByPropertyValue( "FunId", funId, "IsReturn", (short)1);
        }

        /// <summary>
        /// No IsReturn filter, so parameters and return values both come back.
        /// </summary>
        public IList<FunParameterInfo> GetFunParamList(Guid funId)
        {
            return GetListByPropertyValue( "FunId", funId);
        }

        public IList<FunParameterInfo> GetListByFunId(string funId)
        {
            object[] ids = ParseFunIds(funId);
            // If no part parsed as a GUID, an empty list is returned without building an In
            // criterion or querying.
            if (ids.Length == 0)
            {
                return new List<FunParameterInfo>();
            }
            IList<ICriterion> criterions = new List<ICriterion>();
            criterions.Add(Expression.In("FunId", ids));
            return Instance.GetListByCustom(criterions);
        }

        /// <summary>
        /// 更新接口参数信息变更
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public FunParameterInfo UpdateChange(FunParameterInfo sourceItem, FunParameterInfo changeItem) {
            // Every listed field, Id included, is copied onto sourceItem, and that same object is
            // returned; nothing is saved here.
            sourceItem.Id = changeItem.Id;
            sourceItem.Name = changeItem.Name;
            sourceItem.IsReturn = changeItem.IsReturn;
            sourceItem.ParamType = changeItem.ParamType;
            sourceItem.ParamValue = changeItem.ParamValue;
            sourceItem.FunId = changeItem.FunId;
            sourceItem.Remark = changeItem.Remark;
            sourceItem.OrderNo = changeItem.OrderNo;
            sourceItem.Total = changeItem.Total;
            return sourceItem;
        }
        /// <summary>
        /// 判断是否在其他接口使用过栏位
        /// </summary>
        /// <param name="fieldId"></param>
        /// <returns></returns>
        public bool ExistFieldChild(Guid fieldId, string strFunId) 
        {
            // Returns true when any record with ParamType 1 has ParamValue equal to fieldId's
            // string form and belongs to a function outside strFunId. If strFunId is empty or has
            // no valid GUIDs, records of all functions count.
            IList<ICriterion> criterions = new List<ICriterion>();
            if (!string.IsNullOrEmpty(strFunId))
            {
                object[] ids = ParseFunIds(strFunId);
                if (ids.Length > 0)
                {
                    criterions.Add(Expression.Not(Expression.In("FunId", ids)));
                }
            }
            criterions.Add(Expression.Eq("ParamValue", fieldId.ToString()));
            criterions.Add(Expression.Eq("ParamType", (short)1));
            return GetListByCustom(criterions).Count > 0;
        }

        private static object[] ParseFunIds(string funIds)
        {
            List<object> ids = new List<object>();
            if (string.IsNullOrEmpty(funIds))
            {
                return ids.ToArray();
            }
            // For example, the input " 'a', x" trims each part of spaces and single quotes; "a" is
            // kept only if it parses as a GUID, and "x" is dropped.
            foreach (string part in funIds.Split(','))
            {
                Guid id;
                if (Guid.TryParse(part.Trim().Trim('\'').Trim(), out id))
                {
                    ids.Add(id);
                }
            }
            return ids.ToArray();
        }

        public static readonly FunParameterDao Instance = new FunParameterDao();
    }
}
