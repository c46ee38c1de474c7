/*
 * Looks up a CodeMaxInfo by the composite of rule id and use date through the singleton's Get.
 * When that returns a record whose rule id differs from the one asked for, it queries both
 * properties again and returns the first match, or null if there is none.
 */
using System;
using System.Collections.Generic;
using PELRILOR.DataAccess;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    public class CodeMaxDao : DataAccess<CodeMaxInfo>
    {
        public static readonly CodeMaxDao Instance = new CodeMaxDao();

        private CodeMaxDao()
        {
        }

        public CodeMaxInfo GetCodeMax(Guid ruleId,DateTime date)
        {
            IdCodeMax id = new IdCodeMax(ruleId, date);
            CodeMaxInfo ret = Instance.Get(id);
            //发现GUID有时没有区分大小写
            if (ret == null || ret.IdComposite_Ruleid == ruleId)
                return ret;

            IList<CodeMaxInfo> codeList = GetListByPropertyValue("IdComposite_Ruleid", ruleId,
                                                                 "IdComposite_Useymd", date);
            if (codeList.Count > 0)            
                return codeList[0];
            else
                return null;        
        }
    }


}
