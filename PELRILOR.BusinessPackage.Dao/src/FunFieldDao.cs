/*
 * DAO for the fields a user function reads or writes, looked up through the shared Instance either
 * by one function id or by a comma-separated list of ids.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 函数取数字段DAO
    /// </summary>
    public class FunFieldDao : DataAccess<FunFieldInfo>
    {
        public static readonly FunFieldDao Instance = new FunFieldDao();
        private FunFieldDao()
        {
        }

        public IList<FunFieldInfo> GetFunFieldList(Guid funId)
        {
            return GetListByPropertyValue("FunId", funId);
        }
        /// <summary>
        /// funId为逗号分隔的函数ID列表(可带单引号)
        /// </summary>
        public IList<FunFieldInfo> GetListByFunId(string funId)
        {
            List<object> ids = new List<object>();
            // A null argument is treated as empty. For example, " 'A' , 'B' " splits into two
            // parts, each trimmed of spaces and then of quotes, giving A and B. Blank parts are
            // skipped, and a part that is not a Guid makes the Guid constructor throw.
            foreach (string part in (funId ?? "").Split(','))
            {
                string value = part.Trim().Trim('\'');
                if (value.Length > 0) ids.Add(new Guid(value));
            }
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.In("FunId", ids.ToArray()));
            return GetListByCustom(list, null);
        }

        /// <summary>
        /// Copies only the listed properties onto sourceItem and returns that same object.
        /// </summary>
        public FunFieldInfo UpdateChange(FunFieldInfo sourceItem, FunFieldInfo changeItem)
        {
            sourceItem.FunId = changeItem.FunId;
            sourceItem.FieldId = changeItem.FieldId;
            sourceItem.SourceId = changeItem.SourceId;
            sourceItem.Source = changeItem.Source;
            sourceItem.Operate = changeItem.Operate;
            sourceItem.ParamId = changeItem.ParamId;
            return sourceItem;
        }
    }
}
