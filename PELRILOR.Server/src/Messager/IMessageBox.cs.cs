using System;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 消息收发的操作实体
    /// </summary>
    public interface IMessageBox: IMsgTransfer
    {
        /// <summary>
        /// 消息盒子所对应的用户
        /// </summary>
        String CurrentUser { get;}

        /// <summary>
        /// 工厂负责创建对应的实体类
        /// </summary>
        MessageFactory Factory { get; set; }

        /// <summary>
        /// 收件箱
        /// </summary>
        IReceiveBox ReceiveBox { get; set; }

        /// <summary>
        /// 发件箱
        /// </summary>
        ISendBox SendBox { get; set; }

        #region 获取列表

        /// <summary>
        /// 未查阅的信息数据集
        /// </summary>
        IEntryList<ReceiveBoxInfo> UnCheckings { get; }

        /// <summary>
        /// 已经签收的信息
        /// </summary>
        IEntryList<ReceiveBoxInfo> Receives { get; }

        /// <summary>
        /// 已经发送的信件数据集
        /// </summary>
        IEntryList<SendBoxInfo> Sents { get; }

        /// <summary>
        /// 未曾发送的信件列表
        /// </summary>
        IEntryList<SendBoxInfo> UnSends { get; }

        #endregion

        /// <summary>
        /// 信件已查阅（读取信件的实体）
        /// </summary>
        /// <param name="messageId">要读取的信件的实例Id</param>
        /// <returns>信件实体</returns>
        MessagerInfo Checking(Guid messageId);

        /// <summary>
        /// 判断要发送的信件是否已经发送过
        /// </summary>
        /// <param name="messageId"></param>
        /// <returns></returns>
        bool HasSended(Guid messageId);

        /// <summary>
        /// 异动列表前要刷新请求
        /// </summary>
        void Refresh();
    }
}
