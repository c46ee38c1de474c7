/*
 * Reads operation logs by time range, optionally filtered by logger name, and gets a logger's
 * newest entry.
 */
using System;
using System.Collections.Generic;

using PELRILOR.SysManager.Model;

namespace PELRILOR.SysManager
{
    /// <summary>
    /// 框架内部日志读取操作系统日志业务规范。
    /// </summary>
    public interface ILogView
    {
        List<LogInfo> OperateLogs(DateTime from, DateTime to);

        List<LogInfo> OperateLogs(String logger, DateTime from, DateTime to);

        LogInfo GetLastLog(String logger);
    }
}
