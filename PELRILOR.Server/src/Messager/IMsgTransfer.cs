namespace PELRILOR.Server.Messager
{
    /// <summary>
    /// 信件的收发
    /// </summary>
    public interface IMsgTransfer
    {
        /// <summary>
        /// 接收信件
        /// </summary>
        /// <param name="envelope"></param>
        void Receive(Envelope envelope);

        /// <summary>
        /// 发送信件
        /// </summary>
        /// <param name="envelope"></param>
        void Send(Envelope envelope);
    }
}
