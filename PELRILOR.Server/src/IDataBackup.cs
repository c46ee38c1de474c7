/*
 * Declares backup and recovery operations on top of the server lifecycle operations.
 */
namespace PELRILOR.Server
{
    /// <summary>
    /// 数据备份与恢复
    /// </summary>
    public interface IDataBackup : IEnvironalServer
    {
        void Backup();

        void Recover();
    }
}
