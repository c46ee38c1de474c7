/*
 * Applies a form's saved data to the target tables of its save functions. Each DataTable in
 * newData is named by a function id. For each one, the code loads the target rows with the
 * function's SELECT, backs out the old values, adds the new ones, and writes the table back with
 * the same SELECT. Rows are matched on W_ columns and updated from F_ columns; dropping the
 * two-character prefix gives the target column name.
 */
using System;
using System.Data;
using PELRILOR.Model;

namespace PELRILOR.BusinessPackage.Dao
{
    /// <summary>
    /// 执行保存函数:把表单数据(UserFunctionsDao.GetUserFunSaveQuery 取得)写入函数的目标表。
    /// 先按旧数据冲减,再按新数据写入:数值列累加,其它列赋值;找不到目标行且函数允许自动新建时新增一行
    /// </summary>
    public class SaveFunctions
    {
        public void UserFunctionSave(DataSet oldData, DataSet newData, Guid formId, int saveOper, string strWhere)
        {
            foreach (DataTable newTable in newData.Tables)
            {
                // Each table name must be a function Guid string, or the Guid constructor throws.
                Guid funId = new Guid(newTable.TableName);
                UserFunctionsInfo fun = UserFunctionsDao.Instance.Get(funId);
                // saveOper 0 runs every function; any other value runs only functions whose
                // SaveOper equals it. Ids with no function are skipped.
                if (fun == null || (saveOper != 0 && fun.SaveOper != saveOper)) continue;
                IMakeQuery mq = MakeQuery.CreateMakeQuery(fun);
                string sql = mq.GetSaveUserFunSql(funId);
                // Load and save use the same SQL text, so the target table has exactly the columns
                // that the SELECT returns.
                DataTable target = mq.GetSqlQueryData(sql);
                if (oldData.Tables.Contains(newTable.TableName))
                {
                    // Backing out the old entry first makes a re-save replace its earlier effect.
                    // For example, target 100, old 5 and new 8 give 100 - 5 + 8 = 103.
                    Apply(target, oldData.Tables[newTable.TableName], -1, fun);
                }
                Apply(target, newTable, 1, fun);
                mq.SaveTableData(target, sql);
            }
        }

        private void Apply(DataTable target, DataTable source, int sign, UserFunctionsInfo fun)
        {
            foreach (DataRow src in source.Rows)
            {
                DataRow[] rows = Array.FindAll(target.Select(), r => Match(r, src));
                // A row is created only on the adding pass and only when AutoCreate is 1. It gets
                // a new Id and the W_ key values, then goes through the F_ loop below, where its
                // numeric columns start from 0.
                if (rows.Length == 0 && sign > 0 && fun.AutoCreate == 1)
                {
                    DataRow row = target.NewRow();
                    row["Id"] = Guid.NewGuid();
                    foreach (DataColumn c in source.Columns)
                    {
                        if (c.ColumnName.StartsWith("W_")) row[c.ColumnName.Substring(2)] = src[c];
                    }
                    target.Rows.Add(row);
                    rows = new DataRow[] { row };
                }
                foreach (DataRow row in rows)
                {
                    foreach (DataColumn c in source.Columns)
                    {
                        // Only F_ columns carry values; W_ columns serve only as match keys.
                        if (!c.ColumnName.StartsWith("F_")) continue;
                        string name = c.ColumnName.Substring(2);
                        Type type = target.Columns[name].DataType;
                        // Numeric targets accumulate, and DBNull counts as 0. Convert.ChangeType
                        // throws OverflowException if the sum does not fit the column type.
                        if (type == typeof(decimal) || type == typeof(int) || type == typeof(double) || type == typeof(short))
                        {
                            decimal old = row[name] == DBNull.Value ? 0 : Convert.ToDecimal(row[name]);
                            decimal value = src[c] == DBNull.Value ? 0 : Convert.ToDecimal(src[c]);
                            row[name] = Convert.ChangeType(old + sign * value, type);
                        }
                        else if (sign > 0)
                        {
                            // Non-numeric columns are overwritten only on the adding pass; the
                            // backing-out pass leaves them as they are.
                            row[name] = src[c];
                        }
                    }
                }
            }
        }

        private bool Match(DataRow row, DataRow src)
        {
            foreach (DataColumn c in src.Table.Columns)
            {
                // Compares the string form of each W_ key with the target column named without the
                // prefix. A source table with no W_ columns therefore matches every target row.
                if (c.ColumnName.StartsWith("W_") && row[c.ColumnName.Substring(2)].ToString() != src[c].ToString()) return false;
            }
            return true;
        }
    }
}
