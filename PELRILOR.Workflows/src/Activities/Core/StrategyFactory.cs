/*
 * Maps an external-event activity to the strategy object that handles it, choosing in up to three
 * stages: first by event name, then by the activity's configuration type, then by its activity
 * type. CreateStrategy is the only public entry, and doWork, generalWork and dispenseWork each add
 * one stage of the choice. The factory holds no state, so the shared Singleton instance can serve
 * every caller.
 */
using System;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 外部事件工厂
    /// </summary>
    [Serializable]
    class StrategyFactory : IStrategyFactory
    {
        /// <summary>
        /// 单例
        /// </summary>
        public static readonly StrategyFactory Singleton = new StrategyFactory();
        #region 方法

        /// <summary>
        /// 创建策略
        /// </summary>
        /// <param name="actitity">外部事件活动</param>
        /// <returns>一个针对当前活动的策略</returns>
        public Strategy CreateStrategy(UserExternalEventActivity actitity)
        {
            // A null activity yields null rather than an exception, so callers must be ready for a
            // null strategy.
            if (actitity == null)
            {
                return null;
            }
            Strategy Strategy = null;
            // Only "DoWorking" and "Applying" produce a strategy; any other event name, or a null
            // one, leaves Strategy null and returns it.
            switch (actitity.EventName)
            {
                case "DoWorking":
                    Strategy = doWork(actitity);
                    break;
                case "Applying":
                    Strategy = new ApplyWork(actitity);
                    break;
                default:
                    break;
            }
            return Strategy;
        }

        /// <summary>
        /// 工作任务分派
        /// </summary>
        /// <param name="actitity">工作节点</param>
        /// <returns>工作任务策略</returns>
        private Strategy doWork(UserExternalEventActivity actitity)
        {
            Strategy Strategy = null;
            // Config is read without a null check, so a "DoWorking" activity needs a
            // configuration. Any type other than Dispense is treated as ordinary work.
            switch (actitity.Config.ConfigType)
            {
                case Configure.ConfigureType.Work:
                    Strategy = generalWork(actitity);
                    break;
                case Configure.ConfigureType.Dispense:
                    Strategy = dispenseWork(actitity);
                    break;
                default:
                    Strategy = generalWork(actitity);
                    break;
            }
            return Strategy;
        }

        /// <summary>
        /// 一般任务分派
        /// </summary>
        /// <param name="actitity">具体的工作流活动</param>
        /// <returns>具体的策略</returns>
        private Strategy generalWork(UserExternalEventActivity actitity)
        {
            Strategy doW = null;
            // An unrecognised activity type falls back to LeadUp, the same as an explicit LeadUp.
            switch (actitity.ActivityType)
            {
                case Configure.ActivityType.Conference:
                    doW = new Conference(actitity);
                    break;
                case Configure.ActivityType.LeadUp:
                    doW = new LeadUp(actitity);
                    break;
                case Configure.ActivityType.Subsequent:
                    doW = new Subsequen(actitity);
                    break;
                default:
                    doW = new LeadUp(actitity);
                    break;
            }
            return doW;
        }

        /// <summary>
        /// 分派任务分派
        /// </summary>
        /// <param name="actitity">具体的工作流活动</param>
        /// <returns>具体的策略</returns>
        private Strategy dispenseWork(UserExternalEventActivity actitity)
        {
            Strategy doW = null;
            // Conference has no dispense strategy of its own and, like any unmatched type, gets
            // Dispense. For example, "DoWorking" with ConfigType Dispense and ActivityType
            // Subsequent ends at SubsequenDispense.
            switch (actitity.ActivityType)
            {
                case Configure.ActivityType.LeadUp:
                    doW = new Dispense(actitity);
                    break;
                case Configure.ActivityType.Subsequent:
                    doW = new SubsequenDispense(actitity);
                    break;
                case Configure.ActivityType.Conference:
                default:
                    doW = new Dispense(actitity);
                    break;
            }
            return doW;
        }
        #endregion 方法
    }
}
