using System;
using System.Runtime.Serialization;



/// <summary>
/// 消息类型／可作为条件组合
/// </summary>
[Flags]
[DataContract]
public enum MessageType
{
    /// <summary>
    /// 没有消息
    /// </summary>
    [EnumMember]
    None = 1,

    /// <summary>
    /// 信息通知
    /// </summary>
    [EnumMember]
    Infomation =2,

    /// <summary>
    /// 邮件
    /// </summary>
    [EnumMember]
    Email = 4,

    /// <summary>
    /// 短信
    /// </summary>
    [EnumMember]
    SMS =8,

    /// <summary>
    /// 提醒箱（站内通知）
    /// </summary>
    [EnumMember]
    ReminderBox = 16,

    /// <summary>
    /// 工作箱（流程待办）
    /// </summary>
    [EnumMember]
    WorkBox = 32
}
