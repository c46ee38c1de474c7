using System.Data.OracleClient;
using System.Data;
using PELRILOR.Model;

namespace PELRILOR.DataAccess
{
    public partial class OracleQuery : IQuery
    {
        OracleConnection Conn;
        public OracleQuery() { }
        public OracleQuery(IDbConnection conn)
        {
            Conn = conn as OracleConnection;
        }

        #region IQuery 成员

        public System.Data.DataTable Query(string sql)
        {
            System.Data.DataTable dt = null;
            using (OracleConnection thisConnection = Conn)
            {
                OracleCommand thisCommand = new OracleCommand(sql, Conn);
                OracleDataAdapter thisAdapter = new OracleDataAdapter(thisCommand);
                dt = new DataTable();
                Conn.Open();
                thisAdapter.Fill(dt);
                Conn.Close();
            }

            return dt;
        }

        public DataSet Queries(string sql)
        {
            DataSet ds = null;
            using (OracleConnection thisConnection = Conn)
            {
                OracleCommand thisCommand = new OracleCommand(sql, Conn);
                OracleDataAdapter thisAdapter = new OracleDataAdapter(thisCommand);
                ds = new DataSet();
                Conn.Open();
                thisAdapter.Fill(ds);
                Conn.Close();
            }

            return ds;
        }
        #endregion
    }
}
