/*
 * WCF contract that writes operation log entries, with or without a type.
 */
using System;

# region using 同命名空间;
using PELRILOR.Common;
#endregion

# region using 业务协定;
using System.ServiceModel;
#endregion
namespace PELRILOR.SysManager
{
    [ServiceContract]
    public interface IOperateLog
    {
        /// <summary>
        /// The overloads carry distinct Names because a WCF contract cannot expose two operations
        /// with the same name.
        /// </summary>
        [OperationContract(Name="OperateLog")]
        void Info(String module, String operateMsg);
        [OperationContract(Name="OperateLogType")]
        void Info( String module, String type, String operateMsg);
    }
}
