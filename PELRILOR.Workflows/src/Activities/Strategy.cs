/*
 * Abstract base for the strategies that handle a UserExternalEventActivity. Create asks a shared
 * factory for the strategy that fits the activity. Each subclass's Execute then returns the status
 * the activity should take.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using PELRILOR.Workflows.DataModel;

namespace PELRILOR.Workflows.Activities
{
    /// <summary>
    /// 抢先工作:利用指派工作活动，指派主持人，多数流程通过会签活动消息启动，多个人代理会签，只允许一个人执行
    /// 条件提交:条件提交部经主管提交时以2分状态提交数据
    /// </summary>
    [Serializable]
    public abstract class Strategy
    {
        private static IStrategyFactory factory;
        public static IStrategyFactory Factory
        {
            get
            {
                // On first read this installs StrategyFactory.Singleton as a lazy default. The
                // field is static, so assigning a factory affects every later Create call.
                if (factory == null) {
                    factory = Core.StrategyFactory.Singleton;
                }
                return factory;
            }
            set { factory = value; }
        }
        public static Strategy Create(UserExternalEventActivity actitity) {
            return Factory.CreateStrategy(actitity);
        }
        protected UserExternalEventActivity actitity;
        public Strategy(UserExternalEventActivity actitity)
        {
            this.actitity = actitity;
        }
        public abstract ActivityExecutionStatus Execute(); 
    }
}
