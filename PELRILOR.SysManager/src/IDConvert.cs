/*
 * WCF contract that turns department, group, level, person and post Guids into display names.
 */
using System;

# region using 业务协定;
using System.ServiceModel;
#endregion

namespace PELRILOR.SysManager
{
    /// <summary>
    /// Each operation takes a single id and returns one name string.
    /// </summary>
    [ServiceContract]
    public interface IDConvert
    {
        [OperationContract]
        String ToDeptementName(Guid deptId);

        [OperationContract]
        String ToGroupName(Guid groupId);

        [OperationContract]
        String ToLevelName(Guid levelId);

        [OperationContract]
        String ToPersonName(Guid personId);

        [OperationContract]
        String ToPostName(Guid postId);
    }
}
