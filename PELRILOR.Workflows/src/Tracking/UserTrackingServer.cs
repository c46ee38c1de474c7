/*
 * Workflow tracking service that answers every channel request with a new UserTrackingChannel
 * built from that request's tracking parameters.
 */
using System;
using System.Workflow.Runtime.Tracking;

namespace PELRILOR.Workflows.Tracking
{
    /// <summary>
    /// 工作流追踪服务：为每个工作流实例提供一个UserTrackingChannel，追踪记录写入本产品的追踪表
    /// </summary>
    [Serializable]
    public class UserTrackingServer : TrackingService
    {
        protected override TrackingChannel GetTrackingChannel(TrackingParameters parameters)
        {
            return new UserTrackingChannel(parameters);
        }
    }
}
