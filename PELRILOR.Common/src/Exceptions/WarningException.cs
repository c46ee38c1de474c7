/*
 * Exception that writes its message to the log4net log at warning level as soon as it is
 * constructed, so every instance leaves a log entry even when it is caught and ignored or never
 * thrown.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Runtime.InteropServices;
using log4net;


namespace PELRILOR.Common.Exceptions
{
    /// <summary>
    /// exception is used for this situation.
    /// Just log,not need to stop this application. 
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof(_Exception))]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class WarningException : Exception
    {
 
        private static readonly ILog log = LogManager.GetLogger(typeof(WarningException));

        public WarningException(string message)
            : base(message) { log.Warn(message); }
        
        public WarningException(string message, Exception innerException) : base(message,innerException) 
        { 
            log.Warn(message, innerException); 
        }
        
        public WarningException(SerializationInfo info, StreamingContext context) : base(info, context) 
        { 
            // The deserialization constructor logs the SerializationInfo object itself rather than
            // a message string.
            log.Warn(info); 
        }
    }
}
