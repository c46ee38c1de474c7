/*
 * Writes operation log records for one person. Each Info call stamps the current time, stores the
 * module as Thread and the person's UserLogin as Logger, then inserts the record through the
 * shared DaoHelper context.
 */
using System;
using PELRILOR.SysManager.Model;
using PELRILOR.SysManager.DataContext;
using System.Linq.Expressions;


namespace PELRILOR.SysManager.Imp
{
    /// <summary>
    /// 安全日志
    /// </summary>
    public class OperateLog : IOperateLog
    {
        private PersonInfo _person;
        public OperateLog(PersonInfo person) {
            _person = person;
        }
        public void Info(string module,string operateMsg)
        {
            // This overload fixes Level to "operate"; the three-argument overload takes Level from
            // type.
            Add(new LogInfo { Date = DateTime.Now, Level = "operate", Message = operateMsg, Thread = module, Logger = _person.UserLogin, Exception = "" });
        }

        public void Info(string module,string type,string operateMsg)
        {
            Add( new LogInfo { Date = DateTime.Now, Level = type,Message=operateMsg,Thread=module,Logger=_person.UserLogin,Exception="" });
        }


        public static void Add(LogInfo info)
        {
            DaoHelper.Context.Insert(info);
        }

        internal static void Save(LogInfo info)
        {
            DaoHelper.Context.Save(info);
        }
    }
}
