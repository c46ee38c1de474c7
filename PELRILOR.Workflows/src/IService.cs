using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.Common.Exceptions;
using PELRILOR.Server;
using PELRILOR.Server.DataModel;
using PELRILOR.Workflows.DataModel;
using System.ServiceModel;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 活动状态持久化服务
    /// </summary>
    public interface IStateActivityService
    {
        /// <summary>
        /// 上下文
        /// </summary>
        IContext Context { get; }

        /// <summary>
        /// 保存活动
        /// </summary>
        /// <param name="useractivitydata">活动数据</param>
        void SaveActivity(UserActivities useractivitydata);

        /// <summary>
        /// 保存状态迁移
        /// </summary>
        /// <param name="WorkflowGuid">流程</param>
        /// <param name="nextState">下一状态</param>
        void SaveChangeState(Guid WorkflowGuid, string nextState);

        /// <summary>
        /// 清除活动
        /// </summary>
        /// <param name="activityGuid">活动</param>
        void ClearActivity(Guid activityGuid);

        /// <summary>
        /// 取消分配
        /// </summary>
        /// <param name="assignId">分配</param>
        void CancelAssigne(Guid assignId);

        /// <summary>
        /// 批量取消分配
        /// </summary>
        /// <param name="list">分配列表</param>
        void CancelAssigne(IEnumerable<UserActivityAssignments> list);

        /// <summary>
        /// 保存业务数据
        /// </summary>
        /// <param name="workflowId">流程</param>
        /// <param name="applyer">申请者</param>
        /// <param name="works">业务数据</param>
        void SaveWorks(Guid workflowId, string applyer, WorkItems[] works);

        /// <summary>
        /// 批量保存分配
        /// </summary>
        /// <param name="assigne">分配列表</param>
        void SaveAssinges(IEnumerable<UserActivityAssignments> assigne);

        /// <summary>
        /// 保存流程跟踪
        /// </summary>
        /// <param name="tracking">跟踪数据</param>
        void SaveTracking(WorkflowTracking tracking);

        /// <summary>
        /// 结束流程跟踪
        /// </summary>
        /// <param name="workflowId">流程</param>
        /// <param name="finishAt">结束时间</param>
        void TrackingFinish(Guid workflowId, DateTime finishAt);

        /// <summary>
        /// 保存业务数据跟踪
        /// </summary>
        /// <param name="workItemTracking">跟踪数据</param>
        void SaveWorkItemTracking(UserActivityWorkItemTracking workItemTracking);

        /// <summary>
        /// 保存分配
        /// </summary>
        /// <param name="assigne">分配</param>
        void SaveAssinges(UserActivityAssignments assigne);

        /// <summary>
        /// 更新当前配置
        /// </summary>
        /// <param name="workflowId">流程</param>
        /// <param name="config">配置</param>
        void UpdateCurrentConfigure(Guid workflowId, Configure config);
    }

    /// <summary>
    /// 工作流接口
    /// </summary>
    public interface IWorkflow
    {
        /// <summary>
        /// 判断活动是否已完成
        /// </summary>
        /// <param name="activityGuid">活动GUID</param>
        /// <returns>是否已完成</returns>
        bool ActivityIsIncomplete(Guid activityGuid);

        /// <summary>
        /// Starts a new workflow from ready-made work items and assignments, and returns that
        /// workflow's Guid. Dispense passes new Guid(ShuntId) as formId, the auditor as applyerId,
        /// and one list of assignments per source work item.
        /// </summary>
        Guid CreateWork(
            Configure dispenseConfig,
            Guid formId,string applyerId,string signature,
            WorkItems[] works,
            IList<UserActivityAssignments> assinglst);

        /// <summary>
        /// 修改流程业务数据
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="config"></param>
        /// <param name="applyerId"></param>
        /// <param name="signature"></param>
        /// <param name="works"></param>
        void AuditApplyedWork(Guid workflowId, Configure config, string applyerId, string signature, params WorkItems[] works);

        /// <summary>
        /// 申请业务数据 返回流程GUID
        /// </summary>
        /// <param name="formId">申请表单id</param>
        /// <param name="work">申请数据</param>
        /// <returns></returns>
        Guid ApplyWork(Guid formId, Configure config, string applyerId, string signature,params WorkItems[] works);

        /// <summary>
        /// 分配业务数据
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="config"></param>
        /// <param name="assignedUsers"></param>
        /// <param name="assigningerId"></param>
        /// <param name="signature"></param>
        /// <param name="notes"></param>
        /// <param name="works"></param>
        void AssigneWork(Guid workflowId, Configure config, string notes,string assigningerId,string signature,  IEnumerable<string> assignedUsers, params WorkItems[] works);

        /// <summary>
        /// 领取业务数据并处理
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="assigneId"></param>
        /// <param name="config"></param>
        /// <param name="auditorId"></param>
        /// <param name="signature"></param>
        /// <param name="notes"></param>
        /// <param name="assignedUsers"></param>
        /// <param name="works"></param>
        void AuditWork(Guid workflowId, Guid assigneId, Configure config, string auditorId, string signature, string notes, IEnumerable<string> assignedUsers, params WorkItems[] works);

        /// <summary>
        /// 提出流程
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="opertor"></param>
        /// <param name="sign"></param>
        void Withdrawal(Guid workflowId, string opertor, string sign);

        /// <summary>
        /// 提出流程到某个节点
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="stateName"></param>
        /// <param name="opertor"></param>
        /// <param name="sign"></param>
        void Withdrawal(Guid workflowId, string stateName, string opertor, string sign);

        /// <summary>
        /// 判断当前用户是否可做活动
        /// </summary>
        /// <param name="activityGuid"></param>
        /// <param name="userGuid"></param>
        /// <returns></returns>
        bool CanUserWorkOnActivity(Guid activityGuid, string userGuid);


        /// <summary>
        /// 获取当前流程活动实例
        /// </summary>
        /// <param name="workflowGuid">流程GUID</param>
        /// <returns>工作流实例</returns>
        UserActivities GetCurrentStateActitvity(Guid workflowGuid);

        /// <summary>
        /// Looks up an activity instance by its activity Guid. GetCurrentStateActitvity, by
        /// contrast, resolves the current activity from a workflow Guid.
        /// </summary>
        UserActivities GetStateActitvity(Guid activityGuid);

        /// <summary>
        /// 获取流程活动当前所有分配情况
        /// </summary>
        /// <param name="workflowGuid">流程GUID</param>
        /// <param name="activityGuid">活动GUID</param>
        /// <returns></returns>
        IList<UserActivityAssignments> GetAssignments(Guid workflowGuid, Guid activityGuid);

        /// <summary>
        /// 获取当前流程配置数据
        /// </summary>
        /// <param name="workflowGuid">流程GUID</param>
        /// <returns></returns>
        Configure GetNextStateConfig(Guid workflowGuid);

        /// <summary>
        /// 获取当前流程配置数据
        /// </summary>
        /// <param name="workflowGuid">流程GUID</param>
        /// <returns></returns>
        Configure GetCurrentStateConfigure(Guid workflowGuid);

        /// <summary>
        /// 获取用户相关的分配情况
        /// </summary>
        /// <param name="useGruid">用户</param>
        /// <returns></returns>
        IList<UserActivityAssignments> GetUsersAssingemnets(string useGruid);

        /// <summary>
        /// 获取一个用户与当前活动相关的分配
        /// </summary>
        /// <param name="workflowId">工作流程</param>
        /// <param name="userGuid">用户标识</param>
        /// <returns></returns>
        UserActivityAssignments getUserAssingemnetsInWorkflows(Guid workflowId, string userGuid);

        /// <summary>
        /// 获取用户与活动相关的分配
        /// </summary>
        /// <param name="activityId">工作项活动ID</param>
        /// <param name="userGuid">用户标识</param>
        /// <returns>分配数据</returns>
        UserActivityAssignments GetUserAssignWork(Guid workflowId, Guid activityId, string userGuid);

        /// <summary>
        /// 判断用户是否已完成审核活动
        /// </summary>
        /// <param name="workflowId">工作流程</param>
        /// <param name="activityId">活动标识</param>
        /// <param name="userId">用户标识</param>
        /// <returns>是否已完成</returns>
        bool HasUserDoneWork(Guid workflowId, Guid activityId, string userId);

        /// <summary>
        /// 获取用户已完成的审批事项
        /// </summary>
        /// <param name="userGuid">审批数据</param>
        /// <param name="datefrom">起始时间</param>
        /// <param name="dateto">结束时间</param>
        /// <returns>已完成的事项数据</returns>
        IList<UserActivityWorkItemTracking> getUserDoneWork(string userGuid, DateTime? datefrom, DateTime? dateto);

        /// <summary>
        /// 获取未完成用户审核的事项
        /// </summary>
        /// <param name="userGuid">用户标识</param>
        /// <param name="datefrom">起始时间</param>
        /// <param name="dateto">结束时间</param>
        /// <returns>未完成的事项数据</returns>
        IList<UserActivityWorkItemTracking> getUnendingUserDone(string userGuid, DateTime? datefrom, DateTime? dateto);
        /// <summary>
        /// 获取流程跟踪信息
        /// </summary>
        /// <param name="workflowGuid"></param>
        /// <returns></returns>
        IList<UserActivityWorkItemTracking> GetWorkflowTrack(Guid workflowGuid);
            
        /// <summary>
        /// 获取跟踪数据相关操作的数据
        /// </summary>
        /// <param name="tackId">跟踪点ID</param>
        /// <returns></returns>
        IList<WorkItemsTracking> GetTrackWorks(Guid tackId);
            
        /// <summary>
        /// 获取流程活动相关跟踪情况
        /// </summary>
        /// <param name="workflowGuid">工作流程</param>
        /// <param name="activity">流程活动</param>
        /// <returns>跟踪信息</returns>
        IList<UserActivityWorkItemTracking> GetActivityTrack(Guid workflowGuid, Guid activity);

        /// <summary>
        /// 获取数据项相关的最后的跟踪信息
        /// </summary>
        /// <param name="formId">表单GUID</param>
        /// <param name="dataId">数据ID</param>
        /// <returns></returns>
        UserActivityWorkItemTracking GetWorkItemLastTrack(string formId, string dataId);
            
        /// <summary>
        /// 获取数据项的所有跟踪信息
        /// </summary>
        /// <param name="formId">表单GUID</param>
        /// <param name="dataId">数据ID</param>
        /// <returns></returns>
        IList<UserActivityWorkItemTracking> GetWorkItemTracks(string formId, string dataId);

        /// <summary>
        /// 获取流程数据
        /// </summary>
        /// <param name="WorkflowGuid"></param>
        /// <param name="ActivityGuid"></param>
        /// <returns></returns>
        List<WorkItems> getWorks(Guid WorkflowGuid, Guid ActivityGuid);

        /// <summary>
        /// 获取申请者
        /// </summary>
        /// <param name="workname"></param>
        /// <returns></returns>
        string GetWorkApplyer(string workname);

        /// <summary>
        /// 判断是否有任务要做
        /// </summary>
        /// <param name="workflowId">流程</param>
        /// <returns></returns>
        bool hasAssinge(Guid workflowId);


        /// <summary>
        /// 获取配置所对应的提交参数
        /// </summary>
        /// <param name="workflowId"></param>
        /// <param name="config"></param>
        /// <param name="assigningerId"></param>
        /// <param name="notes"></param>
        /// <param name="assignedUsers"></param>
        /// <returns></returns>
        IList<UserActivityAssignments> getConfigeAssiges(Guid workflowId, Configure config, string assigningerId, string notes,IEnumerable<string> assignedUsers);
    }

    /// <summary>
    /// 工作流表单设计器
    /// </summary>
    [ServiceContract]
    public interface IWorkflowDesigner
    {
        /// <summary>
        /// 新保存工作流设计数据
        /// </summary>
        /// <param name="form"></param>
        [OperationContract(Name = "SaveDesignerInfo")]
        void SaveDesigner(WorkflowForms form);

        /// <summary>
        /// 保存工作流设计数据
        /// </summary>
        /// <param name="formId">表单GUID</param>
        /// <param name="xamlStr">设置Xaml </param>
        /// <param name="designerStr">设置Xaml </param>
        [OperationContract]
        void SaveDesigner(Guid formId,string xamlStr, string designerStr);

        /// <summary>
        /// 保存配置数据
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="activityName"></param>
        /// <param name="configure"></param>
        [OperationContract]
        void SaveConfigure(Guid formId, string activityName, Configure configure);

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="configures"></param>
        [OperationContract(Name="SaveConfigures")]
        void SaveConfigure(Guid formId, IEnumerable<WorkflowConfigers> configures);
        /// <summary>
        /// 获取配置内容
        /// </summary>
        /// <param name="formId"></param>
        /// <param name="stateActicityName"></param>
        [OperationContract]
        Configure getConfiguer(Guid formId, string stateActicityName);

        /// <summary>
        /// 获取首活动配置
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        Configure getFirstConfiguer(Guid formId);

        /// <summary>
        /// 获取配置内容列表
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        IList<WorkflowConfigers> getWorkflowConfigures(Guid formId);

        /// <summary>
        /// 获取表单管理数据
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        WorkflowForms GetWorkflowForm(Guid formId);

        /// <summary>
        /// 获取工作流的XAML
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        string GetWorkflowXaml(Guid formId);

        /// <summary>
        /// 获取工作流的设计器XML
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        string GetWorkflowDesignes(Guid formId);

        /// <summary>
        /// 删除设计器内容
        /// </summary>
        /// <param name="formId"></param>
        [OperationContract]
        void DeleteDesigner(Guid formId);

        /// <summary>
        /// 判断表单是否已创建过工作流
        /// </summary>
        /// <param name="formId"></param>
        /// <returns></returns>
        [OperationContract]
        bool hasWorkflow(Guid formId);

        /// <summary>
        /// 客户端测试连接服务器是否可用 可用返回true 不可用返回 fault
        /// </summary>
        /// <returns></returns>
        [OperationContract]
        bool TestConnect();
    }
}
