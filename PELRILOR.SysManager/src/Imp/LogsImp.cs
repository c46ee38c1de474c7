/*
 * Reads log records back from the database through one shared instance. Each query opens its own
 * SysPlatDataContext and disposes it before returning, and every result is ordered newest first.
 */
using System;
using System.Linq;
using PELRILOR.SysManager.Model;
using System.Linq.Expressions;
using PELRILOR.SysManager.DataContext;
using PELRILOR.SysManager.Imp;

namespace PELRILOR.SysManager.Imp
{
    [Serializable]
    internal class LogsImp : ILogView
    {
        /// <summary>
        /// The private constructor leaves Singelton as the only instance.
        /// </summary>
        private LogsImp() { }
        public static readonly LogsImp Singelton = new LogsImp();

        public Model.LogInfo GetLastLog(string logger)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Returns null when the logger has no records; otherwise it returns the record
                // with the latest Date.
                return (from a in dao.LogInfos where a.Logger == logger orderby a.Date descending select a).FirstOrDefault();
            }
        }
        
        public System.Collections.Generic.List<LogInfo> OperateLogs(DateTime from, DateTime to)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                // Both bounds are inclusive, so a record dated exactly at from or to is returned;
                // a range with no records gives an empty list.
                return (from a in dao.LogInfos where a.Date >= @from && a.Date <= to orderby a.Date descending select a).ToList();
            }
        }

        public System.Collections.Generic.List<LogInfo> OperateLogs(string logger, DateTime from, DateTime to)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                return (from a in dao.LogInfos where a.Logger == logger && a.Date >= @from && a.Date <= to orderby a.Date descending select a).ToList();
            }
        }

        public Model.LogInfo GetaLog(string logger, DateTime date)
        {
            using (SysPlatDataContext dao = new SysPlatDataContext())
            {
                return (from a in dao.LogInfos where a.Logger == logger  orderby a.Date descending select a).FirstOrDefault();
            }
        }
    }
}
