/*
 * Report rights reuse the base-data rights model and add only a typed deep copy.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 报表权限类：与基础档案权限相同（全部功能设置或按对象设置），功能按报表（FormType 21/22）对应
    /// </summary>
    [Serializable]
    public class ReportRTRight : BaseDataRTRight
    {
        /// <summary>
        /// 经二进制序列化的深拷贝
        /// </summary>
        internal new ReportRTRight Clone()
        {
            // A round trip through BinaryFormatter copies the whole object graph, so edits to the
            // clone never reach the original. Every reachable type must be serializable.
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(ms, this);
            ms.Position = 0;
            return (ReportRTRight)formatter.Deserialize(ms);
        }
    }
}
