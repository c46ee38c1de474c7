/*
 * Declares the FileOperation values and the handler signature for data-filter menu events.
 */
namespace ECellDesigner
{
    public enum FileOperation
    {
        none ,
        open = 2
    }
    /// <summary>
    /// 数据筛选菜单
    /// </summary>
    public delegate void DataFilterMenuEventHandle( object sender , DataFilterMenuEventArgs e );
}
