/*
 * Reads sort-order records filtered by a function id, and copies record fields, through one shared
 * instance of a generic data-access base. Multi-id lookups first parse a comma-separated, quoted
 * id string into Guids with ParseFunIds, then build NHibernate criteria lists for GetListByCustom.
 * GetListByFunId matches records inside the parsed ids, while ExistFieldChild looks for a field's
 * records outside them.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
	public class FunSortDao : DataAccess<FunSortInfo>
	{
        /// <summary>
        /// The constructor is private, so this field holds the only instance the shown code
        /// creates.
        /// </summary>
        public static readonly FunSortDao Instance = new FunSortDao();

		private FunSortDao()
		{
           
		}
        /// <summary>
        /// 单独建立函数通过函数ID获得列表
        /// </summary>
        /// <param name="funId">功能Id</param>
        /// <returns></returns>
        public IList<FunSortInfo> GetFunSortList(Guid funId)
        {
            return Instance.GetListByPropertyValue("FunId", funId); 
        }

        /// <summary>
        /// 函数重载，根据功能Id获取表单序号
        /// </summary>
        /// <param name="funId">要查询序号的功能Id,格式不能是逗号隔开的Id字符串，且该Id必须加单引号,例如
        /// 错误："C1F6365F-A99E-4b96-8245-616DA837D81D,C1F6365F-A99E-4b96-8245-616DA837D81D"
        /// 正确："'C1F6365F-A99E-4b96-8245-616DA837D81D','C1F6365F-A99E-4b96-8245-616DA837D81D'"</param>
        /// <returns> </returns>
        public IList<FunSortInfo> GetListByFunId(string funId)
        {

            IList<ICriterion> customsList = new List<ICriterion>();
            object[] funIds = ParseFunIds(funId);
            // An empty or fully unparseable id string gives no ids, so an empty list is returned
            // without sending a query that has an empty IN clause.
            if (funIds.Length == 0) { return new List<FunSortInfo>(); }
            customsList.Add(Expression.In("FunId", funIds));
            return Instance.GetListByCustom(customsList, null);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sourceItem"></param>
        /// <param name="changeItem"></param>
        /// <returns></returns>
        public FunSortInfo UpdateChange(FunSortInfo sourceItem, FunSortInfo changeItem)
        {
            // Overwrites five fields, Id included, on sourceItem itself and returns that same
            // object.
            sourceItem.Id = changeItem.Id;
            sourceItem.FieldId = changeItem.FieldId;
            sourceItem.FunId = changeItem.FunId;
            sourceItem.SortType = changeItem.SortType;
            sourceItem.OrderNo = changeItem.OrderNo;
            return sourceItem;
        }

        /// <summary>
        /// 判断某字段定义是否被某表单应用
        /// </summary>
        /// <param name="fieldId">字段ID</param>
        /// <param name="strFunId">子表功能ID集</param>
        /// <returns>true：存在</returns>
        public bool ExistFieldChild(Guid fieldId, string strFunId)
        {
            IList<ICriterion> customList = new List<ICriterion>();
            if (!string.IsNullOrEmpty(strFunId))
            {
                object[] funIds = ParseFunIds(strFunId);
                // The exclusion is added only when at least one id parsed; with none, records for
                // the field under any function id count.
                if (funIds.Length > 0) { customList.Add(Expression.Not(Expression.In("FunId", funIds))); }
            }
            customList.Add(Expression.Eq("FieldId", fieldId));
            // True when at least one record uses fieldId under a function id outside the parsed
            // set.
            return GetListByCustom(customList, null).Count > 0;
        }

        /// <summary>
        /// 将逗号隔开、带单引号的Id字符串解析为Id数组
        /// </summary>
        /// <param name="funIds">Id字符串</param>
        /// <returns></returns>
        private static object[] ParseFunIds(string funIds)
        {
            List<object> ids = new List<object>();
            if (string.IsNullOrEmpty(funIds))
            {
                return ids.ToArray();
            }
            foreach (string part in funIds.Split(','))
            {
                Guid id;
                // Trims spaces, then single quotes, then spaces again, so a part such as " 'G' "
                // becomes G; parts that are not valid Guids are skipped silently.
                if (Guid.TryParse(part.Trim().Trim('\'').Trim(), out id))
                {
                    ids.Add(id);
                }
            }
            return ids.ToArray();
        }
	}
}
