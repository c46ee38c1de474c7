/*
 * Defines the inbox store for ReceiveBoxInfo rows: the shared command and save interfaces,
 * per-user queries, lookup by message id, and a title-based bulk operation.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 接收箱动作
    /// </summary>
    public interface IReceiveBox: ICommand<ReceiveBoxInfo>,ISingleCommand<ReceiveBoxInfo>, ISingleEdit<ReceiveBoxInfo>, ISingleSave<ReceiveBoxInfo>, IDoubleCommand<ReceiveBoxInfo>, IDoubleSave<ReceiveBoxInfo>, IDoubleEdit<ReceiveBoxInfo>
    {
        #region 依据用户Id获取已收的信和未收的信
        /// <summary>
        /// This is the source MessageBox wraps as its Receives list.
        /// </summary>
        IList<ReceiveBoxInfo> HasReceives(String userId);

         /// <summary>
         /// This backs MessageBox.UnCheckings, whose cache MessageBox.Checking clears after setting
         /// hasCheck.
         /// </summary>
         IList<ReceiveBoxInfo> UnCheckings(String userId);
        #endregion

        /// <summary>
        /// MessageBox.Checking marks every row returned here as checked and writes them back in one
        /// Update.
        /// </summary>
        IList<ReceiveBoxInfo> getReceiveByMsgId(Guid messageId);




        #region 通告类

        #region 清除通告箱

        /// <summary>
        /// 清除已经查看过的信件
        /// </summary>
        void CheckAll(string title);

        #endregion
        #endregion
    }
}
