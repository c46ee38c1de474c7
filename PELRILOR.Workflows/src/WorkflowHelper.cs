/*
 * Static entry point over the state-machine workflow runtime. It resolves the runtimes, scheduler
 * services, user workflow application, designer and state service lazily from their default
 * singletons, and lets callers replace each one through a setter. LoadWorkflow brings an instance
 * into memory, loads it and then runs it on the calling thread through the manual scheduler;
 * GetStateWorkflowInstance, SetState and IsEnable all go through it. The class also builds
 * per-workflow queue names and converts workflows to and from XOML text.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.IO;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms.Design;
using System.Workflow.ComponentModel.Design;
using PELRILOR.Workflows.UserActivity;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Activities;
using log4net;
using PELRILOR.Common.Exceptions;
namespace PELRILOR.Workflows
{
    /// <summary>
    /// 工作流助手
    /// </summary>
    [Serializable]
    public class WorkflowHelper
    {
        #region 常量

        /// <summary>
        /// activity的描述属性名
        /// </summary>
        public const string DescriptionPropertyName = "QualifiedName";

        /// <summary>
        /// activity的ID属性名
        /// </summary>
        public const string ActivityGuidPropertyName = "ActivityGuid";

        #endregion 常量
        #region 变量

        /// <summary>
        /// 日志
        /// </summary>
        static log4net.ILog log
            = LogManager.GetLogger(typeof(WorkflowHelper));

        /// <summary>
        /// Filled from StateMachineRuntime.Runtime the first time Runtime is read;
        /// GetStateWorkflowInstance reads this field directly.
        /// </summary>
        private static WorkflowRuntime runtime;

        /// <summary>
        /// Filled from AutoMachineRuntime.Runtime the first time AutoRuntime is read.
        /// </summary>
        private static WorkflowRuntime _AutoRuntime;

        private static IWorkflow _UserWorkflowApp;

        private static IWorkflowDesigner _Designer;

        private static IStateActivityService stateActivityService;

        /// <summary>
        /// 开始工作流名称
        /// </summary>
        public static readonly string StarWorkflowName
            = ConfigurationManager.AppSettings["StarState"];

        /// <summary>
        /// 结束工作流名称
        /// </summary>
        public static readonly string EndWorkflowName
            = ConfigurationManager.AppSettings["EndState"];

        #endregion 变量

        #region 属性

        /// <summary>
        /// 调度服务
        /// </summary>
        internal static ManualWorkflowSchedulerService SchedulerService
        {
            get
            {
                // This resolves because the runtime has a ManualWorkflowSchedulerService added;
                // with a different scheduler this would return null.
                return Runtime.
                    GetService<ManualWorkflowSchedulerService>();
            }
        }

        /// <summary>
        /// 自动工作流调度服务
        /// </summary>
        internal static ManualWorkflowSchedulerService AutoSchedulerService
        {
            get
            {
                return AutoRuntime.
                    GetService<ManualWorkflowSchedulerService>();
            }
        }

        /// <summary>
        /// 工作流设置
        /// </summary>
        /// <param name="instanceId">实例ID</param>
        /// <param name="stateName">状态名称</param>
        internal static void SetState(Guid instanceId, string stateName)
        {
            // The state changes only when the target name matches one of the instance's states; an
            // unknown name is ignored without any error.
            bool isHave = false;
            StateMachineWorkflowInstance stateMachiw =
                GetStateWorkflowInstance(instanceId);
            foreach (StateActivity item in stateMachiw.States)
            {
                if (item.Name == stateName)
                {
                    isHave = true;
                    break;
                }
            }
            if (isHave)
            {
                stateMachiw.SetState(stateName);
            }
        }

        #endregion 属性

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        private WorkflowHelper()
        {

        }

        #endregion 构造函数



        #region 属性

        /// <summary>
        /// 状态机运行时
        /// </summary>
        public static WorkflowRuntime Runtime
        {
            get
            {
                // A runtime assigned through the setter takes precedence; the default is fetched
                // only while the field is null.
                if (runtime == null)
                {
                    runtime = StateMachineRuntime.Runtime;
                }
                return runtime;
            }
            set { runtime = value; }
        }

        /// <summary>
        /// 自动工作流使用的驱动器
        /// </summary>
        public static WorkflowRuntime AutoRuntime
        {
            get
            {
                // Same lazy default as Runtime, but taken from the automatic-workflow runtime.
                if (_AutoRuntime == null)
                {
                    _AutoRuntime = AutoMachineRuntime.Runtime;
                }
                return _AutoRuntime;
            }
            set { _AutoRuntime = value; }
        }

        /// <summary>
        /// 获取工作流实例
        /// </summary>
        /// <param name="instanceId">实例对象的ID</param>
        /// <returns>工作流实例</returns>
        public static StateMachineWorkflowInstance
            GetStateWorkflowInstance(Guid instanceId)
        {
            try
            {
                // LoadWorkflow reads the Runtime property, which fills the runtime field used on
                // the next line. The wrapper is built whether LoadWorkflow returns true or false.
                LoadWorkflow(instanceId);
                return new StateMachineWorkflowInstance(runtime, instanceId);
            }
            catch (Exception e)
            {
                // Any failure, whether in loading or in building the wrapper, reaches the caller
                // as an ErrorException with the original as its inner exception.
                throw new Common.Exceptions.
                    ErrorException("加载工作流失败！", e);
            }
        }

        /// <summary>
        /// 获取或设置用户工作流运行时
        /// </summary>
        public static IWorkflow UserWorkflowApp
        {
            get
            {
                // Defaults to the WorkflowApplication singleton until a different implementation
                // is set.
                if (_UserWorkflowApp == null)
                {
                    _UserWorkflowApp = WorkflowApplication.Singleton;
                }
                return _UserWorkflowApp;
            }
            set
            {
                _UserWorkflowApp = value;
            }
        }

        /// <summary>
        /// 用户状态机设计器
        /// </summary>
        public static IWorkflowDesigner Designer
        {
            get
            {
                // A UserWorkflowDesigner is created once and then reused on later reads.
                if (_Designer == null)
                {
                    _Designer = new UserWorkflowDesigner();
                }
                return _Designer;
            }
            set
            {
                _Designer = value;
            }
        }

        /// <summary>
        /// 获取或设置用户状态机服务服务
        /// </summary>
        public static IStateActivityService UserStateActivityService
        {
            get
            {

                if (stateActivityService == null)
                {
                    stateActivityService = PELRILOR.Workflows.UserActivity.StateActivityService.Singleton;
                }

                return stateActivityService;
            }
            set
            {
                stateActivityService = value;
            }
        }
        #endregion 属性

        #region 方法

        /// <summary>
        /// 根据工作流的ID创建外部事件的队列名称
        /// </summary>
        /// <param name="workflowGuid">工作流ID</param>
        /// <returns>外部事件的队列名称</returns>
        public static string MakeMessageQueueName(Guid workflowGuid)
        {
            // For example, the id 3f2504e0-4f89-11d3-9a0c-0305e82c3301 gives "BeginMessage:
            // 3f2504e0-4f89-11d3-9a0c-0305e82c3301", using the default hyphenated lowercase form
            // of Guid.ToString.
            return "BeginMessage: " + workflowGuid.ToString();
        }

        /// <summary>
        /// 工作流序列化
        /// </summary>
        /// <param name="workflow">需要序列化的活动对象</param>
        /// <returns>序列化后字符串</returns>
        [Obsolete("请使用HB.Common.SerializerHelper.WorkflowSerialize方法")]
        public static string WorkflowSerialize(CompositeActivity workflow)
        {
            WorkflowMarkupSerializer serializer = new WorkflowMarkupSerializer();
            using (StringWriter stringWriter = new StringWriter(CultureInfo.InvariantCulture))
            {
                XmlWriter xmlWriter = XmlWriter.Create(stringWriter);
                DesignerSerializationManager manager = new DesignerSerializationManager();

                // The serializer records its errors on the manager during the session, so they are
                // read before the session ends.
                using (manager.CreateSession())
                {
                    serializer.Serialize(manager, xmlWriter, workflow);
                    // The XmlWriter buffers its output, so it is flushed before the StringWriter's
                    // text is read.
                    xmlWriter.Flush();
                    if (manager.Errors.Count > 0)
                    {
                        List<string> errorList = new List<string>();
                        foreach (object item in manager.Errors)
                        {
                            errorList.Add(item.ToString());
                        }
                        // Errors do not stop serialization, so they are gathered and joined with
                        // semicolons. For example, errors "A" and "B" give the message "A;B", and
                        // no text is returned.
                        throw new
                            WarningException(string.Join(";", errorList.
                            ToArray()));
                    }
                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// 工作流反序列化
        /// </summary>
        /// <param name="xomlStr">序列化后的字符串</param>
        /// <returns>工作流对象</returns>
        [Obsolete("请使用HB.Common.SerializerHelper.WorkflowDeserialize方法")]
        public static CompositeActivity WorkflowDeserialize(string xomlStr)
        {

            WorkflowMarkupSerializer xomlserializer = new WorkflowMarkupSerializer();
            StringReader readerStrin = new StringReader(xomlStr);
            XmlReader xmlrs = XmlReader.Create(readerStrin);
            // The as cast returns null when the root does not deserialize to a CompositeActivity.
            return xomlserializer.Deserialize(xmlrs) as CompositeActivity;
        }

        /// <summary>
        /// 加载工作流
        /// </summary>
        /// <param name="workflowGuid">工作流ID</param>
        /// <returns>成功与否</returns>
        internal static bool LoadWorkflow(Guid workflowGuid)
        {
            WorkflowInstance instance =
                Runtime.GetWorkflow(workflowGuid);
            // When no instance comes back, a warning is logged and the method returns false
            // without loading anything.
            if (instance == null)
            {
                log.Warn("没有ID为：" + workflowGuid.ToString()
                    + "的运行时实例");
                return false;
            }
            instance.Load();
            // The manual scheduler runs instances on the host's thread only when asked, so
            // RunWorkflow executes the loaded instance's pending work before this method returns.
            SchedulerService.RunWorkflow(instance.InstanceId);
            log.Info("重新加载工作流" + workflowGuid.ToString() + "成功！");
            return true;
        }

        /// <summary>
        /// 通过工作流ID判断，工作流是否已经装载
        /// </summary>
        /// <param name="workflowid">工作流实例的ID</param>
        /// <returns>是否</returns>
        public static bool IsEnable(Guid workflowid)
        {
            bool isEnable = true;
            try
            {
                // True only when LoadWorkflow found, loaded and ran the instance; any exception it
                // throws becomes false.
                return LoadWorkflow(workflowid);
            }
            catch (Exception)
            {
                isEnable = false;
            }
            return isEnable;

        }
        #endregion 方法

    }
}
