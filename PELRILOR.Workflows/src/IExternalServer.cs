using System;
using System.Workflow.Activities;
using PELRILOR.Workflows.DataModel;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 工作流启动的外联
    /// </summary>
    [ExternalDataExchange]
    public interface IExternalServer
    {
        /// <summary>
        /// 申请业务数据事件
        /// </summary>
        event EventHandler<ApplyWorksEventArgs> Applying;

        /// <summary>
        /// 分配业务数据事件
        /// </summary>
        event EventHandler<AssigneUserEventArgs> Assigning;

        /// <summary>
        /// 审核业务数据事件
        /// </summary>
        event EventHandler<AuditWorkEventArgs> DoWorking;

    }

}
