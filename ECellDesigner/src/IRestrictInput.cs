using System.Windows.Forms;
using log4net;

namespace ECellDesigner
{
    /// <summary>
    /// 限制非法字符串录入
    /// </summary>
    public interface IRestrictInput
    {
        /// <summary>
        /// 是否有非法字符串
        /// </summary>
        bool Illegal( string ss );
        /// <summary>
        /// 非法信息
        /// </summary>
        string IllegalMessage( string ss );
        /// <summary>
        /// 信息提示信息
        /// </summary>
        string InfoMessage
        {
            get;
        }
        /// <summary>
        /// 将非法字符串替换为合法字符串
        /// </summary>
        /// <param name="ss"></param>
        /// <returns></returns>
        string Replace( string ss );
    }
}
