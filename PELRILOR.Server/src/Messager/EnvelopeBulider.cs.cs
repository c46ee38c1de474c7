using System;
using System.Collections.Generic;
using PELRILOR.Common;
using PELRILOR.SysManager.Model;

namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 化某条信息为邮件
    /// </summary>
    public interface IEnvelopeBulider
    {
        /// <summary>
        /// 信件的主题
        /// </summary>
        String Title { get; set; }

        /// <summary>
        /// 文本内容
        /// </summary>
        String TextMessage { get; set; }

        /// <summary>
        /// Html内容
        /// </summary>
        String HtmlMessage { get; set; }

        /// <summary>
        /// 加载指定发件箱信息
        /// </summary>
        /// <param name="sendboxinfoId"></param>
        void Load(Guid sendboxinfoId);

        /// <summary>
        /// 加一个接收者
        /// </summary>
        void AddReceiver(String userId);

        /// <summary>
        /// 移除接收者
        /// </summary>
        /// <param name="userId"></param>
        void RemoveReceiver(String userId);

        /// <summary>
        /// 加一个附件
        /// </summary>
        /// <param name="fileName"></param>
        void AddAccessory(String fileName);

        /// <summary>
        /// 移除某附件
        /// </summary>
        /// <param name="fileName"></param>
        void RemoveAccessory(String fileName);

        /// <summary>
        /// 获取经接口化的邮件实体
        /// </summary>
        /// <returns></returns>
        IList<Envelope> GetEnvelope();
    }
}
