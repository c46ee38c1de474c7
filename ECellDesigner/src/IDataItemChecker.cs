/*
 * CanChangeType reports whether a change to the named cell type is allowed.
 */
using log4net;

namespace ECellDesigner
{
    /// <summary>
    /// 数据项控制接口
    /// </summary>
    public interface IDataItemChecker
    {
        bool CanChangeType( string celltype );
    }
}
