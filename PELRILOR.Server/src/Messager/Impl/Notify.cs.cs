/*
 * Information notices. This MsgServer sets its type to Infomation, ignores direct receive
 * requests, and runs both the base send and the base receive steps when sending.
 */
using System;
using PELRILOR.Common;

using PELRILOR.SysManager.Model;
using log4net;


namespace PELRILOR.Server.Messager.Impl
{
    /// <summary>
    /// 通告
    /// </summary>
    [Serializable]
    public class Notify :MsgServer,IMsgServer 
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Notify));

        public Notify()
        {
            msgtype = MessageType.Infomation;
        }

        /// <summary>
        /// 消息通知不需要接收
        /// </summary>
        /// <param name="envelope"></param>
        public override void Receive(Envelope envelope)
        {
        }

        /// <summary>
        /// Sends with the base step first, then receives. A null envelope is logged as an empty
        /// string. The success line is written only if neither base call throws.
        /// </summary>
        public override void Send(Envelope envelope)
        {
            log.Info("发送信息:" + (envelope == null ? "" : envelope.ToString()));
            base.Send(envelope);
            base.Receive(envelope);
            log.Info("发送信息:" + (envelope == null ? "" : envelope.ToString())+"成功");
        }

    }
}
