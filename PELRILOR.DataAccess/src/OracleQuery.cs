/*
 * Runs SQL text against Oracle through the connection handed to the constructor, filling either
 * one DataTable or a DataSet that holds every result set. Each call opens that shared connection,
 * fills through a data adapter and closes it in a finally block, so the connection is left closed
 * whether the fill succeeds or throws.
 */
using System.Data.OracleClient;
using System.Data;
using PELRILOR.Model;

namespace PELRILOR.DataAccess
{
    public partial class OracleQuery : IQuery
    {
        /// <summary>
        /// Null unless the constructor was given an OracleConnection; Query and Queries need it
        /// set.
        /// </summary>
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
            try
            {
                OracleCommand thisCommand = new OracleCommand(sql, Conn);
                OracleDataAdapter thisAdapter = new OracleDataAdapter(thisCommand);
                dt = new DataTable();
                Conn.Open();
                thisAdapter.Fill(dt);
            }
            finally
            {
                Conn.Close();
            }

            return dt;
        }

        public DataSet Queries(string sql)
        {
            DataSet ds = null;
            try
            {
                OracleCommand thisCommand = new OracleCommand(sql, Conn);
                OracleDataAdapter thisAdapter = new OracleDataAdapter(thisCommand);
                ds = new DataSet();
                Conn.Open();
                thisAdapter.Fill(ds);
            }
            finally
            {
                Conn.Close();
            }

            return ds;
        }
        #endregion
    }
}
