using PELRILOR.Workflows.Activities.Core;

namespace PELRILOR.Workflows.Activities
{
    /// <summary>
    /// 处理策略工厂
    /// </summary>
    public interface IStrategyFactory
    {
        /// <summary>
        /// 根据活动创建处理策略
        /// </summary>
        /// <param name="actitity">活动</param>
        /// <returns>处理策略</returns>
        Strategy CreateStrategy(UserExternalEventActivity actitity);
    }
}
