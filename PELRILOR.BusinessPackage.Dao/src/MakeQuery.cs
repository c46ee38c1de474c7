using System.Data;
using PELRILOR.DataAccess;
using PELRILOR.Model;
namespace PELRILOR.BusinessPackage.Dao
{
    public class MakeQuery
    {
        public MakeQuery()
        {}
        public static IMakeQuery CreateMakeQuery(DataBaseType dbType)
        {
            IMakeQuery mq = null;
            switch (dbType)
            {
                case DataBaseType.MSSQL:
                    mq = new SqlMakeQuery();
                    break;
                case DataBaseType.Oracle:
                    break;
                case DataBaseType.OleDb:
                    break;
                default:
                    mq = new SqlMakeQuery();
                    break;
            }
            return mq;
        }
        public static IMakeQuery CreateMakeQuery(TableMapInfo tableMap)
        {
            IMakeQuery mq = null;
            DataBaseType dbType = MakeQuery.GetDataBaseType(tableMap);
            switch (dbType)
            {
                case DataBaseType.MSSQL:
                    mq = new SqlMakeQuery(tableMap);
                    break;
                case DataBaseType.Oracle:
                    break;
                case DataBaseType.OleDb:
                    break;
                default:
                    mq = new SqlMakeQuery(tableMap);
                    break;
            }
            return mq;
        }
        public static IMakeQuery CreateMakeQuery(DataSourceInfo ds)
        {
            IMakeQuery mq = null;
            DataBaseType dbType =(DataBaseType) ds.DbType;
            switch (dbType)
            {
                case DataBaseType.MSSQL:
                    mq = new SqlMakeQuery(ds);
                    break;
                case DataBaseType.Oracle:
                    break;
                case DataBaseType.OleDb:
                    break;
                default:
                    mq = new SqlMakeQuery(ds);
                    break;
            }
            return mq;
        }
        public static IMakeQuery CreateMakeQuery(ReferInfo refer)
        {
            if (refer.IdType == 2)// 外部数据源
            {
                return CreateMakeQuery(DataSourceDao.Instance.Get(refer.Oid));
            }
            else
            {
                return CreateMakeQuery(DataBaseType.MSSQL);
            }
        }
        public static IMakeQuery CreateMakeQuery(UserFunctionsInfo userFun)
        {
            if (userFun.Source == 0) //TableMap
            {
                return CreateMakeQuery(TableMapDao.Instance.Get(userFun.SourceId));
            }
            else
            {
                return CreateMakeQuery(ReferDao.Instance.Get(userFun.SourceId));
            }
        }
        private static DataBaseType GetDataBaseType(TableMapInfo tableMap)
        {
            if (tableMap.IdType == 1 ||tableMap.IdType == 0)  //本数据库   SqlServer
            {
                return DataBaseType.MSSQL;
            }
            else
            {
                DataSourceInfo ds = DataSourceDao.Instance.Get(tableMap.Oid);
                if (ds == null)
                {
                    log.Warn("外部数据源未找到！ID为[" + tableMap.Oid +"]");
                    throw new PELRILOR.Common.Exceptions.WarningException("外部数据源未找到！");
                }
                return (DataBaseType)ds.DbType;
            }
        }
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(MakeQuery));
    }
}
