/*
 * Creates a tree node for a single data item of any type T.
 */
using System.Data.Linq;

namespace PELRILOR.Common
{
    /// <summary>
    /// 组件杠类的抽像
    /// </summary>
    public interface IComponentFactory
    {
        IComponent<T> CreateInstance<T>(T data, bool compistor);
    }

}
