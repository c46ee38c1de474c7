/*
 * Exception for fatal errors that logs its message through log4net at error level as soon as it is
 * constructed, including when it is rebuilt from serialized data, so creating one writes a log
 * entry even if it is never thrown.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using log4net;

namespace PELRILOR.Common.Exceptions
{
    /// <summary>
    /// 严重错误,系统无法继续运行，或者无法继续运行，需要进程退出。
    /// </summary>
    [Serializable()]
    [ComDefaultInterface(typeof(_Exception))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ErrorException:Exception
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ErrorException));

        public ErrorException(string message)
            : base(message)
        {
            log.Error(message);
        }

        public ErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
            log.Error(message, innerException);
        }

        public ErrorException(SerializationInfo info ,StreamingContext context)
            :base (info,context)
        {
            log.Error(info);

        }


    }
}
