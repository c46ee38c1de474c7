/*
 * SetUsed takes a used flag, and ReFresh takes no arguments.
 */
using log4net;

namespace ECellDesigner
{
    /// <summary>
    /// 与数据源相关的接口
    /// </summary>
    public interface IExternDataOperate
    {
        void SetUsed( bool used );
        void ReFresh();
    }
}
