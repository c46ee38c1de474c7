/*
 * Implements IDConvert by passing each Id-to-name lookup unchanged to the matching static method
 * on SystemIdConverts. Callers that need an IDConvert instance therefore get exactly the static
 * results, and the class holds no fields of its own.
 */
using System;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// Id转化器：把部门、群组、级别、人员、岗位的Id转为显示名称
    /// </summary>
    [Serializable]
    public class IDConvertHelper : IDConvert
    {
        public string ToDeptementName(Guid deptId)
        {
            return SystemIdConverts.ToDeptementName(deptId);
        }

        public string ToGroupName(Guid groupId)
        {
            return SystemIdConverts.ToGroupName(groupId);
        }

        public string ToLevelName(Guid levelId)
        {
            return SystemIdConverts.ToLevelName(levelId);
        }

        public string ToPersonName(Guid personId)
        {
            return SystemIdConverts.ToPersonName(personId);
        }

        public string ToPostName(Guid postId)
        {
            return SystemIdConverts.ToPostName(postId);
        }
    }
}
