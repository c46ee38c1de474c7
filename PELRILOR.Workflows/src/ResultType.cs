/*
 * A closed set of result kinds: the private constructor lets no outside code create more, so
 * callers pick one of the three static instances, and ToString returns that instance's fixed event
 * name.
 */
using System;

namespace PELRILOR.Workflows
{
    /// <summary>
    /// 跟踪记录的处理结果类别，ToString()为跟踪记录中EventName所存的外部事件名(IExternalServer的事件)
    /// </summary>
    [Serializable]
    public sealed class ResultType
    {
        /// <summary>审核处理</summary>
        public static readonly ResultType dowork = new ResultType("DoWorking");
        /// <summary>申请</summary>
        public static readonly ResultType applying = new ResultType("Applying");
        /// <summary>分派</summary>
        public static readonly ResultType assginging = new ResultType("Assigning");

        private readonly string eventName;

        private ResultType(string eventName)
        {
            this.eventName = eventName;
        }

        public override string ToString()
        {
            return eventName;
        }
    }
}
