namespace PELRILOR.Common
{
    /// <summary>
    /// 单项命令：保存、增加、更新、删除一个实体
    /// </summary>
    public interface ISingleCommand<T> : ISingleSave<T>, ISingleEdit<T>
    {
    }
}
