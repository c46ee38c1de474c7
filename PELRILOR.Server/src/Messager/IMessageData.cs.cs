/*
 * Gathers the shared command, edit, save, state and Guid-keyed query interfaces for MessagerInfo
 * into one contract. It adds access to attachments, a title lookup filtered by MessageType, and
 * two clearing operations.
 */
using System;
using System.Collections.Generic;
using PELRILOR.SysManager.Model;
using PELRILOR.Common;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 信件实体数据的操作
    /// </summary>
    public interface IMessageData:ICommand<MessagerInfo>,ISingleCommand<MessagerInfo>, ISingleEdit<MessagerInfo>, ISingleSave<MessagerInfo>, IDoubleCommand<MessagerInfo>, IDoubleSave<MessagerInfo>, IDoubleEdit<MessagerInfo>, IState<MessagerInfo>,IDbQuery<MessagerInfo,Guid>
    {
        #region 依附数据

        /// <summary>
        /// Attachments reached through the same IEntryList wrapper that MessageBox uses for its
        /// mailbox lists.
        /// </summary>
        IEntryList<AccessoryInfo> Accessories { get; }

        

         /// <summary>
        /// 依据标题查找信件
        /// </summary>
        /// <param name="title"></param>
        /// <param name="msgtype">信件类型</param>
        /// <returns></returns>
        IList<MessagerInfo> GetMessageByTitle(String title, MessageType msgtype);
        #endregion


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

        #endregion
    }
}
