/*
 * Declares the lifecycle a server exposes: start, restart and shutdown, plus loading and saving
 * its configuration.
 */
namespace PELRILOR.Server
{
    /// <summary>
    /// 服务器的运行环境操作
    /// </summary>
    public interface IEnvironalServer
    {
        void Star();

        void ReStar();

        void Shutdown();

        void LoadConfigure();

        void SaveConfigure();
    }
}
