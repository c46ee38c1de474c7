namespace PELRILOR.Common
{
    /// <summary>
    /// 批量命令：保存、增加、更新、删除实体集合；树节点按它分组待更新的数据
    /// </summary>
    public interface IDoubleCommand<T> : IDoubleSave<T>, IDoubleEdit<T>
    {
    }
}
