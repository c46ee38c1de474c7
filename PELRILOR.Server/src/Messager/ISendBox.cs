/*
 * Defines the outbox store for SendBoxInfo rows: the shared command and save interfaces plus
 * per-user lists of sent and unsent items.
 */
using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 发件箱动作
    /// </summary>
    public interface ISendBox: ICommand<SendBoxInfo>,ISingleCommand<SendBoxInfo>, ISingleEdit<SendBoxInfo>, ISingleSave<SendBoxInfo>, IDoubleCommand<SendBoxInfo>, IDoubleSave<SendBoxInfo>, IDoubleEdit<SendBoxInfo>
    {
        #region 依据用户Id获取已发的信和未发的信
        /// <summary>
        /// This is the source of MessageBox.Sents, which HasSended scans by MessagerId.
        /// </summary>
        IList<SendBoxInfo> HasSents(String userId);

        /// <summary>
        /// This is the source of MessageBox.UnSends.
        /// </summary>
        IList<SendBoxInfo> UnSends(String userId);
        #endregion
    }
}
