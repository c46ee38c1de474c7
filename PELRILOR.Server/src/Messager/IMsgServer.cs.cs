using System;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 消息收发服务器
    /// </summary>
    public interface IMsgServer : IEnvironalServer, IMsgTransfer
    {
        #region 通用操作

        #region 清除通告箱

        /// <summary>
        /// 清除已经查看过的信件
        /// </summary>
        void Clear();
        #endregion

        /// <summary>
        /// 清除指定用户对指定类型的信息
        /// </summary>
        /// <param name="title"></param>
        void Clear(String title);

        /// <summary>
        /// 查阅指定标题的信息
        /// </summary>
        /// <param name="title"></param>
        void Check(String title);

        #endregion
    }
 
}
