using System.Data.Linq;

namespace PELRILOR.Common
{
    /// <summary>
    /// 命令的接口
    /// </summary>
    public interface ICommand
    {
        /// <summary>
        /// 执行修改订单
        /// </summary>
        void Execute();
        /// <summary>
        /// 撤销
        /// </summary>
        void Undo();
    }

    /// <summary>
    /// 实体的增删改存命令：单项和批量
    /// </summary>
    public interface ICommand<T> : ISingleCommand<T>, IDoubleCommand<T>
    {
    }
}
