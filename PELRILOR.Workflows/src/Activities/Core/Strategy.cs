using System;
using System.Workflow.ComponentModel;
using log4net;

namespace PELRILOR.Workflows.Activities.Core
{
    /// <summary>
    /// 发送 处理策略事件
    /// </summary>
    public delegate void SendedingHandler(object sender, AutoSendingEventArgs e);

    /// <summary>
    /// 发送 处理策略事件
    /// </summary>
    public delegate void SendedHandler(object sender, EventArgs e);

    /// <summary>
    /// 处理策略
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void AutoSenderCondition(object sender, AutoSenderEventArgs e);
}
