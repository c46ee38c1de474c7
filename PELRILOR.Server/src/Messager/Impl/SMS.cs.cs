/*
 * SMS notices: a MsgServer that only sets its message type to SMS and inherits all sending and
 * receiving.
 */
using System;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager.Impl
{
    /// <summary>
    /// 短信通知
    /// </summary>
    [Serializable]
    public class SMS : MsgServer,IMsgServer
    {
        public SMS()
        {
            this.msgtype = MessageType.SMS;
        }
     
    }
}
