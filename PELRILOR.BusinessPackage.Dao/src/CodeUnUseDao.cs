using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;
using NHibernate.Criterion;

namespace PELRILOR.BusinessPackage.Dao
{
    public class CodeUnUseDao : DataAccess<CodeUnUseInfo>
    {
        public static readonly CodeUnUseDao Instance=new CodeUnUseDao();

        private CodeUnUseDao()
        {
        }
        public CodeUnUseInfo GetByPri(Guid ruleId,string useCode)
        {
            IList<CodeUnUseInfo> list = GetListByPropertyValue("IdComposite_Ruleid", ruleId, "IdComposite_UseCode", useCode);
            if (list.Count > 0)
            {
                return list[0];
            }
            else
            {
                return null;
            }
        }
        public virtual IList<CodeUnUseInfo> GetList(string sqlWhere)
        {
            IList<ICriterion> list = new List<ICriterion>();
            list.Add(Expression.Sql(sqlWhere));
            return GetListByCustom(list, null);
        }
        public CodeUnUseInfo UpdateChange(CodeUnUseInfo sourceItem, CodeUnUseInfo changeItem)
        {
            sourceItem.Useymd = changeItem.Useymd;
            sourceItem.Yy = changeItem.Yy;
            sourceItem.Mm = changeItem.Mm;
            sourceItem.Dd = changeItem.Dd;
            sourceItem.Personid = changeItem.Personid;
            return sourceItem;
        }
    }
}
